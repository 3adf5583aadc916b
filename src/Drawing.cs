using UnityEngine;

/// <summary>
/// 用于绘制直线 
/// </summary>
public class Drawing 
{
	/// <summary>
	/// Created lazily on the first draw and shared by every later call, so all lines reuse one 1x1
	/// texture.
	/// </summary>
	public static Texture2D lineTex;

	/// <summary>
	/// 依照传入的rect，使用默认的参数绘制直线
	/// </summary>
	/// <param name="rect">
	/// A <see cref="Rect"/>
	/// </param>
	public static void DrawLine(Rect rect)
	{
		DrawLine(rect,GUI.contentColor,1f);
	}
	
	/// <summary>
	/// 依照传入的rect，使用默认的线宽绘制直线
	/// </summary>
	/// <param name="rect">
	/// A <see cref="Rect"/>
	/// </param>
	/// <param name="color">
	/// A <see cref="Color"/>
	/// </param>
	public static void DrawLine(Rect rect,Color color)
	{
		DrawLine(rect,color,1f);
	}
	
	/// <summary>
	/// 依照传入的rect和线宽绘制直线
	/// </summary>
	/// <param name="rect">
	/// A <see cref="Rect"/>
	/// </param>
	/// <param name="width">
	/// A <see cref="System.Single"/>
	/// </param>
	public static void DrawLine(Rect rect,float width)
	{
		DrawLine(rect,GUI.contentColor,width);
	}
	
	/// <summary>
	/// 依照传入的rect，线宽，颜色绘制直线
	/// </summary>
	/// <param name="rect">
	/// A <see cref="Rect"/>
	/// </param>
	/// <param name="color">
	/// A <see cref="Color"/>
	/// </param>
	/// <param name="width">
	/// A <see cref="System.Single"/>
	/// </param>
	public static void DrawLine(Rect rect,Color color,float width)
	{
		// The rect is read as two corner points, (x,y) to (x+width,y+height), not as a box; a rect
		// of (10,10,0,50) draws a vertical line 50 long.
		DrawLine(new Vector2(rect.x,rect.y),new Vector2(rect.x+rect.width,rect.y+rect.height),color,width);
	}
	
	/// <summary>
	/// 依照传入的两个点画直线，顺序不拘，使用默认线宽和颜色
	/// </summary>
	/// <param name="pointA">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="pointB">
	/// A <see cref="Vector2"/>
	/// </param>
	public static void DrawLine(Vector2 pointA,Vector2 pointB) 
	{
		DrawLine(pointA,pointB,GUI.contentColor,1f);
	}
	
	/// <summary>
	/// 依照传入的两个点和颜色画直线，顺序不拘，使用默认线宽
	/// </summary>
	/// <param name="pointA">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="pointB">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="color">
	/// A <see cref="Color"/>
	/// </param>
	public static void DrawLine(Vector2 pointA,Vector2 pointB,Color color)
	{
		DrawLine(pointA,pointB,color,1f); 
	}
	
	/// <summary>
	/// 依照传入的两个点和线宽画直线，顺序不拘，使用默认颜色
	/// </summary>
	/// <param name="pointA">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="pointB">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="width">
	/// A <see cref="System.Single"/>
	/// </param>
	public static void DrawLine(Vector2 pointA,Vector2 pointB,float width)
	{
		DrawLine(pointA,pointB,GUI.contentColor,width);
	}
	
	/// <summary>
	/// 依照传入的两个点，颜色，线宽绘制直线
	/// </summary>
	/// <param name="pointA">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="pointB">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="color">
	/// A <see cref="Color"/>
	/// </param>
	/// <param name="width">
	/// A <see cref="System.Single"/>
	/// </param>
	public static void DrawLine(Vector2 pointA,Vector2 pointB,Color color,float width)
	{
		//存储原始的绘图变换矩阵
		Matrix4x4 matrix= GUI.matrix;
		
		// Unity objects compare as false once destroyed, so this also recreates the texture after
		// a scene unload.
		if(!lineTex)
		{
			lineTex=new Texture2D(1,1);
		}

		//保存当前颜色
		Color savedColor=GUI.color;
		GUI.color =color;

		//计算需要旋转的角度
		float a = Vector3.Angle(pointB-pointA,Vector2.right);
		
		// Vector3.Angle is always between 0 and 180, so the sign is restored here; GUI y grows
		// downward, and a point B above A must rotate counter-clockwise.
		if( pointA.y > pointB.y)
		{
			a=-a;
        }
		
		//更改绘图变换矩阵
		GUIUtility.ScaleAroundPivot(new Vector2((pointB-pointA).magnitude,width),new Vector2(pointA.x,pointA.y+0.5f));
		// Scale is applied before rotation so the 1x1 texture first becomes a bar of line length
		// by width and is then turned about pointA.
		GUIUtility.RotateAroundPivot(a,pointA);

		//绘制绘图纹理
		GUI.DrawTexture(new Rect(pointA.x,pointA.y,1,1),lineTex);

		//恢复绘图变换矩阵和颜色
		GUI.matrix =matrix;
		// The matrix and color are global GUI state; without restoring them every later GUI call
		// in this OnGUI pass would be scaled, rotated and tinted.
		GUI.color=savedColor;
	}
}
