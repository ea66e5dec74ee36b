using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cyralia.Components
{
    /// <summary>
    /// A generic quad tree. That contains various sized items instead of fixed grid locations.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class QuadTree<T> : IQuadTree<T>
    {
        /// <summary>
        /// Replaced on every Resize, so never hold on to the old head node.
        /// </summary>
        protected QuadTreeNode<T> headNode;
        protected int maxItems;

        public QuadTree(FRect worldRect, int maxItems)
        {
            // Resize is handed down so nodes can ask the tree to grow.
            headNode = new QuadTreeNode<T>(worldRect, maxItems, Resize);
            this.maxItems = maxItems;
        }

        /// <summary>
        /// The world spans from the origin to size.
        /// </summary>
        public QuadTree(Vector2 size, int maxItems) : this(new FRect(Vector2.zero, size), maxItems) {}

        public FRect WorldRect
        {
            get { return headNode.Rect; }
        }

        /// <summary>
        /// Insert a QuadTreePositionItem into the QuadTree.  If the rect of the item is outside the world's boundaries, the world
        /// will expand to create room for the QuadTreePositionItem.
        /// </summary>
        public void Insert(QuadTreePositionItem<T> item)
        {
            if (!headNode.ContainsRect(item.Rect))
            {
                // Takes the union of world and item rect, then doubles both corners, keeping a positive
                // top-left where it is; world (0,0)-(10,10) and an item rect (11,4)-(13,6) give (0,0)-(26,20).
                Vector2 topLeft = Vector2.Min(headNode.Rect.TopLeft, item.Rect.TopLeft);
                Resize(new FRect(Vector2.Min(topLeft * 2, topLeft),
                    Vector2.Max(headNode.Rect.BottomRight, item.Rect.BottomRight) * 2));
            }
            headNode.Insert(item);
        }

        /// <summary>
        /// Inserts an item into the QuadTree with the specified position and rect.  If the insertion location is outside the world's
        /// boundaries, the world will expand to make room for the new item.
        /// </summary>
        /// <param name="parent">Item to insert</param>
        /// <param name="position">Position in the world</param>
        /// <param name="size">The size (width and height) of the item that's being inserted</param>
        /// <returns>The position item that was inserted.</returns>
        public QuadTreePositionItem<T> Insert(T parent, Vector2 position, Vector2 size)
        {
            QuadTreePositionItem<T> item = new QuadTreePositionItem<T>(parent, position, size);
            // Same growth rule as the other Insert.
            if (!headNode.ContainsRect(item.Rect))
            {
                Vector2 topLeft = Vector2.Min(headNode.Rect.TopLeft, item.Rect.TopLeft);
                Resize(new FRect(Vector2.Min(topLeft * 2, topLeft),
                    Vector2.Max(headNode.Rect.BottomRight, item.Rect.BottomRight) * 2));
            }
            headNode.Insert(item);
            return item;
        }

        /// <summary>
        /// Resize the QuadTree.  Initializes all the nodes.  Very slow compared to tree operations
        /// </summary>
        public void Resize(FRect newWorld)
        {
            // Items are collected before the old head is destroyed, then reinserted into a fresh
            // node, so cost grows with the total item count.
            List<QuadTreePositionItem<T>> allItems = new List<QuadTreePositionItem<T>>();
            GetAllItems(ref allItems);
            headNode.Destroy();
            headNode = null;
            headNode = new QuadTreeNode<T>(newWorld, maxItems, Resize);
            foreach (var item in allItems)
            {
                headNode.Insert(item);
            }
        }

        /// <summary>
        /// Get all the items on a whole number point
        /// </summary>
        /// <param name="Point">A whole number point - usually a point within a single tile's dimension</param>
        public void GetItems(Vector2 Point, ref List<QuadTreePositionItem<T>> ItemsList)
        {
            // A null list is ignored and nothing is gathered.
            if (ItemsList != null)
            {
                headNode.GetItems(Point, ref ItemsList);
            }
        }

        /// <summary>
        /// Get all the items within the specified rect
        /// </summary>
        public void GetItems(FRect Rect, ref List<QuadTreePositionItem<T>> ItemsList)
        {
            if (ItemsList != null)
            {
                headNode.GetItems(Rect, ref ItemsList);
            }
        }

        /// <summary>
        /// Get all items from all tiles
        /// </summary>
        /// <param name="itemsList">List that is filled</param>
        public void GetAllItems(ref List<QuadTreePositionItem<T>> itemsList)
        {
            if (itemsList != null)
            {
                headNode.GetAllItems(ref itemsList);
            }
        }
        
        /// <summary>
        /// Get all items from all tiles and return a list of their parents
        /// </summary>
        /// <returns>List that is filled</returns>
        public List<T> GetAllItems()
        {
            List<QuadTreePositionItem<T>> result = new List<QuadTreePositionItem<T>>();
            GetAllItems(ref result);
            // Only parents are returned; a parent inserted twice appears twice.
            return result.Select(i => i.Parent).ToList();
        }


        public void Insert(T obj, Vector2 vector2)
        {
            // Default size 1x1, centred on the point.
            Insert(obj, vector2, new Vector2(1, 1));
        }

        /// <summary>
        /// Removes only the first item at that point whose parent equals obj; Delete raises
        /// Destroy, and the subscriber does the removal.
        /// </summary>
        public void Remove(Vector2 vector2, T obj)
        {
            var resultList = new List<QuadTreePositionItem<T>>();
            GetItems(vector2, ref resultList);
            foreach (var item in resultList)
            {
                if (item.Parent.Equals(obj))
                {
                    item.Delete();
                    break;
                }
            }
        }

        public List<T> Get(Vector2 vector2)
        {
            var resultList = new List<QuadTreePositionItem<T>>();
            GetItems(vector2, ref resultList);
            return resultList.Select(quadTreePositionItem => quadTreePositionItem.Parent).ToList();
        }

        public List<T> GetInsideArea(Rect visibleRect)
        {
            var resultList = new List<QuadTreePositionItem<T>>();
            // Unity's yMin maps to Top, matching FRect's smaller-y-is-top convention.
            var area = new FRect(visibleRect.yMin, visibleRect.xMin, visibleRect.yMax, visibleRect.xMax);
            GetItems(area, ref resultList);
            var result = new List<T>();
            var count = resultList.Count;
            for (var i = 0; i < count; i++)
            {
                var current = resultList[i];
                result.Add(current.Parent);
            }
            return result;
        }
    }
}
