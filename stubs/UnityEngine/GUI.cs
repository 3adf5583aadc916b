// Stand-in for UnityEngine.GUI and GUIUtility: the drawing state is kept, nothing is drawn; the
// last DrawTexture is kept instead (drawn*).
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static Color contentColor = new Color(1, 1, 1, 1);
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static Rect drawnPosition;
        public static Texture drawnImage;
        public static Matrix4x4 drawnMatrix;
        public static Color drawnColor;

        public static void DrawTexture(Rect position, Texture image)
        {
            drawnPosition = position;
            drawnImage = image;
            drawnMatrix = matrix;
            drawnColor = color;
        }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Scales GUI.matrix about a point of the screen.
        /// </summary>
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            GUI.matrix = About(pivotPoint, System.Numerics.Matrix4x4.CreateScale(scale.x, scale.y, 1)) * GUI.matrix;
        }

        /// <summary>
        /// Rotates GUI.matrix by angle degrees about a point of the screen.
        /// </summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.matrix = About(pivotPoint, System.Numerics.Matrix4x4.CreateRotationZ(angle * Mathf.PI / 180)) * GUI.matrix;
        }

        static Matrix4x4 About(Vector2 pivot, System.Numerics.Matrix4x4 m)
        {
            System.Numerics.Vector3 p = new System.Numerics.Vector3(pivot.x, pivot.y, 0);
            return new Matrix4x4 { m = System.Numerics.Matrix4x4.CreateTranslation(-p) * m * System.Numerics.Matrix4x4.CreateTranslation(p) };
        }
    }
}
