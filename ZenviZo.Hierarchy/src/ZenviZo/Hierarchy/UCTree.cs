/*
 * A serializable generic tree node that holds its data, a list of children and a link back to its
 * parent.
 */
using System;
using System.Collections.Generic;

namespace ZenviZo.Hierarchy
{
    #region UCTree

    [Serializable]
    internal sealed class UCTree<T>
    {

        public T data;
        public List<UCTree<T>> children;
        public UCTree<T> parent;

        public UCTree(T t, UCTree<T> parentSMTR)
        {
            data = t;
            children = new List<UCTree<T>>();
            parent = parentSMTR;
        }

        /// <summary>
        /// Returns the new child's index for use with GetChild, e.g. 0 for the first child; the
        /// child's parent is set to this node.
        /// </summary>
        public int AddChild(T ts)
        {
            children.Add(new UCTree<T>(ts, this));
            return (children.Count - 1);
        }

        public UCTree<T> GetChild(int i)
        {
            return children[i];
        }
    }
    #endregion UCTree
}
