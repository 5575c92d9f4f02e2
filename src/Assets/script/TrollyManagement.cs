using UnityEngine;

/// <summary>
/// TrollyManagement holds the data of each level: the layout it plays, where the car starts and parks, its props and its time
/// </summary>
public class TrollyManagement : MonoBehaviour
{
    // for each level 1-20, the layout it plays (1-based)
    public int[] levelToLoad = { 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5 };
    // for each layout, children of _EnemyPosition: where the car starts, then each parking area in turn
    public int[][] levelPath =
    {
        new int[] { 0, 5 },
        new int[] { 1, 7, 12 },
        new int[] { 2, 9, 14, 18 },
        new int[] { 3, 6, 11, 16, 20 },
        new int[] { 4, 8, 13, 17, 19, 21 }
    };
    // for each layout, [0] is the index in levelProps of the props to place
    public int[][] propsPosition = { new int[] { 0 }, new int[] { 0 }, new int[] { 0 }, new int[] { 0 }, new int[] { 0 } };
    // seconds for each car 1-3 and layout
    public int[,] levelTimer = { { 30, 40, 50, 60, 70 }, { 30, 40, 50, 60, 70 }, { 30, 40, 50, 60, 70 } };
    public int[,] extraTime = { { 0, 0, 0, 0, 0 }, { 5, 5, 5, 5, 5 }, { 10, 10, 10, 10, 10 } };
}
