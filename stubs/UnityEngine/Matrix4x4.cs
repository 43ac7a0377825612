// Stand-in for UnityEngine.Matrix4x4: the transform matrix (Transform.localToWorldMatrix, CombineInstance.transform).
namespace UnityEngine
{
	/// <summary>
	/// A default Matrix4x4 reads as the identity here, because null cells give 1 on the diagonal,
	/// unlike Unity, where a default Matrix4x4 is all zeros.
	/// </summary>
	public struct Matrix4x4
	{
		// row r, column c in m[r * 4 + c]; points are column vectors
		float[] cells;

		float this[int r, int c]
		{
			get { return cells == null ? (r == c ? 1f : 0f) : cells[r * 4 + c]; }
			set { if (cells == null) cells = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }; cells[r * 4 + c] = value; }
		}

		// translation * rotation * scale
		internal static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			var m = new Matrix4x4();
			Vector3 cx = q * new Vector3(s.x, 0f, 0f), cy = q * new Vector3(0f, s.y, 0f), cz = q * new Vector3(0f, 0f, s.z);
			m[0, 0] = cx.x; m[1, 0] = cx.y; m[2, 0] = cx.z;
			m[0, 1] = cy.x; m[1, 1] = cy.y; m[2, 1] = cy.z;
			m[0, 2] = cz.x; m[1, 2] = cz.y; m[2, 2] = cz.z;
			m[0, 3] = pos.x; m[1, 3] = pos.y; m[2, 3] = pos.z;
			return m;
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			var m = new Matrix4x4();
			for (int r = 0; r < 4; r++)
				for (int c = 0; c < 4; c++)
					m[r, c] = a[r, 0] * b[0, c] + a[r, 1] * b[1, c] + a[r, 2] * b[2, c] + a[r, 3] * b[3, c];
			return m;
		}
	}
}
