/*
 * Colours a grid cube from an integer id, where the id fixes the hue and, via a sine hash, one
 * more HSV component; it also keeps the id and a merge flag for the map.
 */
using UnityEngine;

//! [LocationCube]
public class LocationCube : MonoBehaviour
{
    float _salt;
    private GameObject _ParticleObject;
    private ParticleSystem _ParticleSystem;
    public int  _colourId;
    public bool _colourSet;
    float RandHash(float f)
    {
        // Keeps the fractional part, which takes the sign of the sine, so the result lies between
        // -1 and 1.
        float a = Mathf.Sin(f + _salt) * 43758.547f;
        return a - (int)a;
    }

    void Start()
    {
        _ParticleObject = GameObject.Find("Particles");
        _ParticleSystem = _ParticleObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem;

        _colourSet = false;
    }

    public void SetColour(int colourId)
    {
        float hue   = .25f * colourId / 5.0f;
        float value = .30f * RandHash(colourId) + .70f;
        float sat   = .95f;

        _colourId = colourId;
        GetComponent<Renderer>().material = (Material)Resources.Load("Materials/White");
        GetComponent<Renderer>().material.color = Color.HSVToRGB(hue, value, sat);
    }

    void Update()
    {
    }
}
//! [LocationCube]
