using UnityEngine;

namespace Cyralia.Components
{
    /// <summary>
    /// Contains the specific location of the item in world space.
    /// Also handles telling the quad that the item has been moved - so that the quad can be updated.
    /// For maximum efficiency, Position of the item should be set instead of creating a new QuadTreePositionItem.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class QuadTreePositionItem<T>
    {
        public delegate void MoveHandler(QuadTreePositionItem<T> positionItem);

        public delegate void DestroyHandler(QuadTreePositionItem<T> positionItem);

        private Vector2 position;
        private Vector2 size;
        private FRect rect;
        T parent;

        public QuadTreePositionItem(T parent, Vector2 position, Vector2 size)
        {
            // Placeholder only; OnMove overwrites it straight away.
            rect = new FRect(0, 0, 1, 1);
            this.parent = parent;
            this.position = position;
            this.size = size;
            // No handlers are subscribed yet, so this only computes the rect.
            OnMove();
        }

        public event MoveHandler Move;
        public event DestroyHandler Destroy;

        protected void OnMove()
        {
            // The rect is centred on position; position (4,4) with size (2,2) gives (3,3)-(5,5).
            rect.TopLeft = position - size * .5f;
            rect.BottomRight = position + size * .5f;
            // Move fires after the rect is updated, so listeners see the new bounds.
            if (Move != null)
                Move(this);
        }

        protected void OnDestroy()
        {
            if (Destroy != null)
                Destroy(this);
        }

        public Vector2 Position
        {
            get { return position; }
            set
            {
                position = value;
                OnMove();
            }
        }

        public Vector2 Size
        {
            get { return size; }
            set
            {
                size = value;
                rect.TopLeft = position - size / 2;
                rect.BottomRight = position + size / 2;
                OnMove();
            }
        }

        public FRect Rect
        {
            get { return rect; }
        }

        public T Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Only raises Destroy; removal from the tree depends on whoever subscribed.
        /// </summary>
        public void Delete()
        {
            OnDestroy();
        }
    }
}
