/*
 * Serializable root object whose public field holds a list of T.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ListWrapperForJson<T>
{
    public List<T> List;
}
