using System.Collections.Generic;
using UnityEngine;

//! [LocationMap]
public class LocationMap : MonoBehaviour
{
    private UnityEngine.Object _Cube;

    private Dictionary<int, Dictionary<int, LocationCube>> _Grid;

    void Start()
    {
        _Grid = new Dictionary<int, Dictionary<int, LocationCube>>();
        _Cube = Resources.Load("Prefabs/Cube");

        for (int x = -11; x <= 11; x++)
        {
            _Grid[x] = new Dictionary<int, LocationCube>();

            for (int y = -11; y < 11; y++)
            {
                GameObject cubeObject = (GameObject)Instantiate(_Cube,
                        new Vector3(x, y, 0.0f), Quaternion.identity);

                if (cubeObject)
                {
                    LocationCube cubeScript = cubeObject.GetComponent<LocationCube>();

                    if (cubeScript)
                    {
                        int colourIdx = Random.Range(0, 5);
                        cubeScript.SetColour(colourIdx);
                        _Grid[x][y] = cubeScript;
                    }
                }
            }
        }

        foreach (var item1 in _Grid)
        {
            foreach (var item2 in item1.Value)
            {
                if (item2.Value)
                {
                    if (item2.Value.gameObject)
                    {
                        if (!item2.Value._colourSet)
                        {
                            if (item2.Value._colourId == 1)
                            {
                                try
                                {
                                    if (_Grid[item1.Key + 1][item2.Key]._colourSet || _Grid[item1.Key][item2.Key + 1]._colourSet ||
                                        _Grid[item1.Key + 1][item2.Key + 1]._colourSet)
                                    {
                                        continue;
                                    }

                                    _Grid[item1.Key + 1][item2.Key]._colourSet = true;
                                    _Grid[item1.Key][item2.Key + 1]._colourSet = true;
                                    _Grid[item1.Key + 1][item2.Key + 1]._colourSet = true;

                                    Destroy(_Grid[item1.Key + 1][item2.Key].gameObject);
                                    Destroy(_Grid[item1.Key][item2.Key + 1].gameObject);
                                    Destroy(_Grid[item1.Key + 1][item2.Key + 1].gameObject);

                                    _Grid[item1.Key][item2.Key].transform.localScale += new Vector3(1.0f, 1.0f, 0);
                                    _Grid[item1.Key][item2.Key].transform.position   += new Vector3(0.5f, 0.5f, 0);

                                    _Grid[item1.Key][item2.Key]._colourSet = true;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    void Update()
    {
    }
}
//! [LocationMap]
