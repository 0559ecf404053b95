// Stand-in for GXPEngine (no registry serves the engine and its native parts can't run here):
// the display list, transforms, collisions and destruction that the game's code uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace GXPEngine
{
    public class Collider
    {
        public bool isTrigger = false;
    }

    public class GameObject
    {
        public float x, y, rotation;
        public float scale = 1;
        public Collider collider;
        public GameObject parent { get; private set; }

        internal float originX, originY;
        internal bool inGame, destroyed;
        readonly List<GameObject> children = new List<GameObject>();

        public GameObject(bool addCollider = false)
        {
            if (addCollider) collider = new Collider();
        }

        public Game game
        {
            get { return Game.main; }
        }

        public void SetXY(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void Move(float dx, float dy)
        {
            float r = rotation * Mathf.PI / 180;
            x += dx * Mathf.Cos(r) - dy * Mathf.Sin(r);
            y += dx * Mathf.Sin(r) + dy * Mathf.Cos(r);
        }

        public void Turn(float degrees)
        {
            rotation += degrees;
        }

        public void AddChild(GameObject child)
        {
            if (child.parent != null) child.parent.children.Remove(child);
            bool wasInGame = child.inGame;
            children.Add(child);
            child.parent = this;
            if (inGame && !wasInGame) child.Join();
        }

        public List<GameObject> GetChildren()
        {
            return new List<GameObject>(children);
        }

        public T FindObjectOfType<T>() where T : GameObject
        {
            foreach (GameObject child in children)
            {
                T found = child as T ?? child.FindObjectOfType<T>();
                if (found != null) return found;
            }
            return null;
        }

        public void LateDestroy()
        {
            if (!game.marked.Contains(this)) game.marked.Add(this);
        }

        internal void Destroy()
        {
            foreach (GameObject child in GetChildren()) child.Destroy();
            if (parent != null) parent.children.Remove(this);
            parent = null;
            if (inGame) Leave();
            destroyed = true;
        }

        void Join()
        {
            inGame = true;
            game.members.Add(this);
            foreach (GameObject child in children) child.Join();
        }

        void Leave()
        {
            inGame = false;
            game.members.Remove(this);
            foreach (GameObject child in children) child.Leave();
        }

        internal void CallUpdate()
        {
            MethodInfo update = GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (update != null) update.Invoke(this, null);
        }

        // The world transform as (a, b, c, d, e, f): x' = a x + c y + e, y' = b x + d y + f, for a point relative to the object's position.
        internal float[] WorldMatrix()
        {
            float r = rotation * Mathf.PI / 180;
            float a = Mathf.Cos(r) * scale, b = Mathf.Sin(r) * scale;
            float[] m = { a, b, -b, a, x, y };
            if (parent == null) return m;
            float[] p = parent.WorldMatrix();
            return new[] { p[0] * m[0] + p[2] * m[1], p[1] * m[0] + p[3] * m[1], p[0] * m[2] + p[2] * m[3], p[1] * m[2] + p[3] * m[3],
                p[0] * m[4] + p[2] * m[5] + p[4], p[1] * m[4] + p[3] * m[5] + p[5] };
        }

        // The frame in the object's own pixels, placed through its origin; empty for an object with no image.
        internal virtual RectangleF FrameBox()
        {
            return RectangleF.Empty;
        }

        RectangleF ColliderBox()
        {
            float[] m = WorldMatrix();
            RectangleF frame = FrameBox();
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF corner in new[] { new PointF(frame.Left, frame.Top), new PointF(frame.Right, frame.Top), new PointF(frame.Left, frame.Bottom), new PointF(frame.Right, frame.Bottom) })
            {
                float cx = m[0] * corner.X + m[2] * corner.Y + m[4], cy = m[1] * corner.X + m[3] * corner.Y + m[5];
                minX = Math.Min(minX, cx);
                minY = Math.Min(minY, cy);
                maxX = Math.Max(maxX, cx);
                maxY = Math.Max(maxY, cy);
            }
            return RectangleF.FromLTRB(minX, minY, maxX, maxY);
        }

        /// <summary>
        /// Each box here is the axis-aligned bounds of the transformed frame, so a rotated sprite
        /// collides over its whole bounding rectangle, unlike GXPEngine's box colliders, which test
        /// the rotated box itself.
        /// </summary>
        public GameObject[] GetCollisions()
        {
            List<GameObject> hits = new List<GameObject>();
            if (collider == null || !inGame) return hits.ToArray();
            RectangleF box = ColliderBox();
            foreach (GameObject other in game.members)
            {
                if (other != this && other.collider != null && box.IntersectsWith(other.ColliderBox())) hits.Add(other);
            }
            return hits.ToArray();
        }

        internal void Render(Graphics graphics)
        {
            Draw(graphics);
            foreach (GameObject child in children) child.Render(graphics);
        }

        internal virtual void Draw(Graphics graphics)
        {
        }
    }
}
