/*
 * Keeps one Node per type in a static dictionary. A node is made from "Node/" plus the type's name
 * on first open, or when the cached one was destroyed, and is reused after that. By default every
 * other screen is closed first, and isTop puts the node last among its siblings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the screens: each is made once from its prefab and reused.
/// </summary>
public class NodeManager
{
    static Dictionary<Type, Node> nodes = new Dictionary<Type, Node>();

    public static T OpenNode<T>(bool isCloseOther = true, bool isTop = false) where T : Node
    {
        if (isCloseOther)
        {
            CloseAll();
        }
        Node node;
        // The null check catches a cached node whose object was destroyed.
        if (!nodes.TryGetValue(typeof(T), out node) || node == null)
        {
            node = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(UtilPath.node + typeof(T).Name)).GetComponent<T>();
            nodes[typeof(T)] = node;
        }
        if (isTop)
        {
            node.transform.SetAsLastSibling();
        }
        node.Open();
        return (T)node;
    }

    public static void CloseAll()
    {
        foreach (Node node in nodes.Values)
        {
            if (node != null)
            {
                node.Close();
            }
        }
    }
}
