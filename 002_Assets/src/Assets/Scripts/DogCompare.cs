/*
 * DogCompare orders DogDataSet entries ascending by SortOrder, returning 0 for equal values, so
 * List.Sort puts lower SortOrder first and does not guarantee the relative order of ties.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


public class DogDataSet
{
    public int DogItemID;
    public int SortOrder;
    public int unlock_level;
}

public class DogCompare : IComparer<DogDataSet>
{
    public int Compare(DogDataSet dog_a, DogDataSet dog_b)
    {
        if (dog_a.SortOrder == dog_b.SortOrder)
            return 0;
        else 
            return (dog_a.SortOrder > dog_b.SortOrder) ? 1 : -1;
    }
}
