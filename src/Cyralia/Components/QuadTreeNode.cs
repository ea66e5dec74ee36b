/*
 * Spatial index over items that have rectangles. Each node keeps the items that fit inside it but
 * in none of its quarters, and it splits into four child nodes once it holds more items than its
 * limit. A node subscribes to the Move and Destroy events of every item it keeps, so items are
 * moved or removed without the caller finding them first. A moved item climbs the parent chain to
 * the first node that still contains it and is inserted from there. When even the root cannot hold
 * it, the root keeps it anyway and the resize callback is asked for a larger world.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Cyralia.Components
{
    /// <summary>
    /// One node of a QuadTree: it keeps the items whose rect lies in its own rect and fits in none
    /// of its four quarters. When more than maxItems are kept, the node splits into quarters and
    /// hands down the items that fit in one of them. Items leave the node when they are deleted
    /// and are placed anew when they move; an item that moves out of the world asks the tree to
    /// grow.
    /// </summary>
    public class QuadTreeNode<T>
    {
        private readonly FRect rect;
        private readonly int maxItems;
        /// <summary>
        /// Shared by every node of one tree; only the root ever calls it, from OnItemMoved.
        /// </summary>
        private readonly Action<FRect> resize;
        private readonly QuadTreeNode<T> parentNode;
        private readonly List<QuadTreePositionItem<T>> items = new List<QuadTreePositionItem<T>>();
        /// <summary>
        /// Null while the node is a leaf; once Split sets it, only Destroy clears it.
        /// </summary>
        private QuadTreeNode<T>[] children;

        public QuadTreeNode(FRect rect, int maxItems, Action<FRect> resize) : this(rect, maxItems, resize, null) {}

        private QuadTreeNode(FRect rect, int maxItems, Action<FRect> resize, QuadTreeNode<T> parentNode)
        {
            this.rect = rect;
            // A limit of zero or below is raised to 1.
            this.maxItems = Math.Max(1, maxItems);
            this.resize = resize;
            this.parentNode = parentNode;
        }

        public FRect Rect
        {
            get { return rect; }
        }

        public bool ContainsRect(FRect other)
        {
            // An item counts as inside only when both its top-left and bottom-right corners are.
            return rect.Contains(other.TopLeft) && rect.Contains(other.BottomRight);
        }

        public void Insert(QuadTreePositionItem<T> item)
        {
            if (children != null)
            {
                foreach (QuadTreeNode<T> child in children)
                {
                    // The first child that holds the whole rect takes the item; an item that
                    // crosses a midline fits no child and stays in this node.
                    if (child.ContainsRect(item.Rect))
                    {
                        child.Insert(item);
                        return;
                    }
                }
            }
            Keep(item);
            // Only a leaf splits, so items that straddle the midlines can leave a split node over
            // its limit without splitting again; the width and height tests stop splitting at one
            // unit across.
            if (children == null && items.Count > maxItems && rect.Width > 1 && rect.Height > 1)
            {
                Split();
            }
        }

        public void GetItems(Vector2 point, ref List<QuadTreePositionItem<T>> itemsList)
        {
            // The root is searched even when the point lies outside its rect, because OnItemMoved
            // can leave items there that lie outside the world.
            if (!rect.Contains(point) && parentNode != null)
            {
                return;
            }
            foreach (QuadTreePositionItem<T> item in items)
            {
                if (item.Rect.Contains(point))
                {
                    itemsList.Add(item);
                }
            }
            if (children != null)
            {
                foreach (QuadTreeNode<T> child in children)
                {
                    child.GetItems(point, ref itemsList);
                }
            }
        }

        public void GetItems(FRect area, ref List<QuadTreePositionItem<T>> itemsList)
        {
            if (!rect.Intersects(area) && parentNode != null)
            {
                return;
            }
            foreach (QuadTreePositionItem<T> item in items)
            {
                if (item.Rect.Intersects(area))
                {
                    itemsList.Add(item);
                }
            }
            if (children != null)
            {
                foreach (QuadTreeNode<T> child in children)
                {
                    child.GetItems(area, ref itemsList);
                }
            }
        }

        public void GetAllItems(ref List<QuadTreePositionItem<T>> itemsList)
        {
            itemsList.AddRange(items);
            if (children != null)
            {
                foreach (QuadTreeNode<T> child in children)
                {
                    child.GetAllItems(ref itemsList);
                }
            }
        }

        /// <summary>
        /// Lets go of every item and child; the items keep no link to this node.
        /// </summary>
        public void Destroy()
        {
            foreach (QuadTreePositionItem<T> item in items)
            {
                Release(item);
            }
            items.Clear();
            if (children != null)
            {
                foreach (QuadTreeNode<T> child in children)
                {
                    child.Destroy();
                }
                children = null;
            }
        }

        private void Keep(QuadTreePositionItem<T> item)
        {
            items.Add(item);
            item.Move += OnItemMoved;
            item.Destroy += OnItemDestroyed;
        }

        private void Release(QuadTreePositionItem<T> item)
        {
            item.Move -= OnItemMoved;
            item.Destroy -= OnItemDestroyed;
        }

        private void Split()
        {
            float midX = rect.Left + rect.Width * 0.5f;
            float midY = rect.Top + rect.Height * 0.5f;
            children = new[]
            {
                new QuadTreeNode<T>(new FRect(rect.Top, rect.Left, midY, midX), maxItems, resize, this),
                new QuadTreeNode<T>(new FRect(rect.Top, midX, midY, rect.Right), maxItems, resize, this),
                new QuadTreeNode<T>(new FRect(midY, rect.Left, rect.Bottom, midX), maxItems, resize, this),
                new QuadTreeNode<T>(new FRect(midY, midX, rect.Bottom, rect.Right), maxItems, resize, this)
            };
            List<QuadTreePositionItem<T>> kept = new List<QuadTreePositionItem<T>>(items);
            items.Clear();
            foreach (QuadTreePositionItem<T> item in kept)
            {
                // The item is unsubscribed here and Insert subscribes it again in whichever node
                // keeps it; without this, a later move would also reach this node's handlers.
                Release(item);
                // Insert now sees the children, so each item goes down to the quarter that holds
                // it or is kept here.
                Insert(item);
            }
        }

        private void OnItemDestroyed(QuadTreePositionItem<T> item)
        {
            Release(item);
            items.Remove(item);
        }

        private void OnItemMoved(QuadTreePositionItem<T> item)
        {
            Release(item);
            items.Remove(item);
            QuadTreeNode<T> node = this;
            // Climbs until a node contains the new rect or the root is reached; the root takes the
            // item either way.
            while (node.parentNode != null && !node.ContainsRect(item.Rect))
            {
                node = node.parentNode;
            }
            node.Insert(item);
            if (node.parentNode == null && !node.ContainsRect(item.Rect) && resize != null)
            {
                Vector2 topLeft = Vector2.Min(node.rect.TopLeft, item.Rect.TopLeft);
                // The top-left corner is doubled only where that makes it smaller, so (-10, 0)
                // becomes (-20, 0); the bottom-right is the larger of both and then doubled, so
                // (100,100) and (150,50) give (300,200).
                resize(new FRect(Vector2.Min(topLeft * 2, topLeft), Vector2.Max(node.rect.BottomRight, item.Rect.BottomRight) * 2));
            }
        }
    }
}
