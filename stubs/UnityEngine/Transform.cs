// Stand-in for Unity's engine (UnityEngine): Transform holds the parent and children of an object
// and its rotation; nothing is drawn.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform oParent;
        private readonly List<Transform> aChildren = new List<Transform>();

        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return oParent; }
            set
            {
                oParent?.aChildren.Remove(this);
                oParent = value;
                oParent?.aChildren.Add(this);
            }
        }

        /// <summary>
        /// Adds each angle to its own axis and wraps the sum into [0, 360), so -30 becomes 330;
        /// Unity composes the turn as a quaternion, so only a turn about a single axis gives the
        /// same angles.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
        }

        private static float Wrap(float fAngle)
        {
            return ((fAngle % 360f) + 360f) % 360f;
        }

        // As in Unity, enumerating a transform gives its children.
        public IEnumerator GetEnumerator()
        {
            return aChildren.GetEnumerator();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        /// <summary>
        /// Unity labels each field and prints two decimals, as in (x:0.00, y:0.00, width:100.00,
        /// height:30.00).
        /// </summary>
        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }

        public static Color green
        {
            get { return new Color(0f, 1f, 0f, 1f); }
        }

        public static Color blue
        {
            get { return new Color(0f, 0f, 1f, 1f); }
        }
    }
}
