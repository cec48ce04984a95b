/*
 * Fills a grid of cube prefabs at integer positions with random colour ids, indexed by column then
 * row. A second pass turns some id-1 cubes into 2 by 2 blocks: the cube grows over its right,
 * upper and diagonal neighbours, which are destroyed, and all four are flagged so none joins
 * another block.
 */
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

            // Rows run from -11 to 10 (22) while columns run from -11 to 11 (23).
            for (int y = -11; y < 11; y++)
            {
                GameObject cubeObject = (GameObject)Instantiate(_Cube,
                        new Vector3(x, y, 0.0f), Quaternion.identity);

                if (cubeObject)
                {
                    LocationCube cubeScript = cubeObject.GetComponent<LocationCube>();

                    if (cubeScript)
                    {
                        // The integer upper bound is exclusive, so ids are 0 to 4.
                        int colourIdx = Random.Range(0, 5);
                        cubeScript.SetColour(colourIdx);
                        _Grid[x][y] = cubeScript;
                    }
                }
            }
        }

        foreach (var column in _Grid)
        {
            foreach (var cell in column.Value)
            {
                if (cell.Value)
                {
                    if (cell.Value.gameObject)
                    {
                        if (!cell.Value._colourSet)
                        {
                            if (cell.Value._colourId == 1)
                            {
                                // At the right column and top row a neighbour key is missing, so a
                                // lookup throws before anything changes and the empty catch leaves
                                // the cube single.
                                try
                                {
                                    // Neighbour colours are not checked; a claimed neighbour
                                    // already belongs to another block, so this cube stays single.
                                    if (_Grid[column.Key + 1][cell.Key]._colourSet || _Grid[column.Key][cell.Key + 1]._colourSet ||
                                        _Grid[column.Key + 1][cell.Key + 1]._colourSet)
                                    {
                                        continue;
                                    }

                                    _Grid[column.Key + 1][cell.Key]._colourSet = true;
                                    _Grid[column.Key][cell.Key + 1]._colourSet = true;
                                    _Grid[column.Key + 1][cell.Key + 1]._colourSet = true;

                                    Destroy(_Grid[column.Key + 1][cell.Key].gameObject);
                                    Destroy(_Grid[column.Key][cell.Key + 1].gameObject);
                                    Destroy(_Grid[column.Key + 1][cell.Key + 1].gameObject);

                                    // For a unit-sized prefab, a cube at (3, 4) becomes 2 by 2
                                    // centred on (3.5, 4.5), covering the destroyed cells.
                                    _Grid[column.Key][cell.Key].transform.localScale += new Vector3(1.0f, 1.0f, 0);
                                    _Grid[column.Key][cell.Key].transform.position   += new Vector3(0.5f, 0.5f, 0);

                                    _Grid[column.Key][cell.Key]._colourSet = true;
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
