// Stand-in for the Unity engine's UnityEngine.Matrix4x4: an affine transform matrix.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        readonly float[] m_Rows;

        Matrix4x4(float[] rows)
        {
            m_Rows = rows;
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            float[] m = m_Rows;
            return new Vector3(
                m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3],
                m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7],
                m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
        }

        /// <summary>The inverse of translate, rotate, scale (applied in that order to a point: scale first).</summary>
        internal static Matrix4x4 InverseTRS(Vector3 t, Quaternion r, Vector3 s)
        {
            Quaternion inv = Quaternion.Inverse(r);
            Vector3 cx = Quaternion.Rotate(inv, Vector3.right), cy = Quaternion.Rotate(inv, Vector3.up), cz = Quaternion.Rotate(inv, Vector3.forward);
            float[] m =
            {
                cx.x / s.x, cy.x / s.x, cz.x / s.x, 0f,
                cx.y / s.y, cy.y / s.y, cz.y / s.y, 0f,
                cx.z / s.z, cy.z / s.z, cz.z / s.z, 0f,
            };
            Vector3 o = new Matrix4x4(m).MultiplyPoint3x4(-t);
            m[3] = o.x;
            m[7] = o.y;
            m[11] = o.z;
            return new Matrix4x4(m);
        }

        /// <summary>a then b: the matrix of applying b first, then a.</summary>
        internal static Matrix4x4 Mul(Matrix4x4 a, Matrix4x4 b)
        {
            float[] r = new float[12];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    r[i * 4 + j] = a.m_Rows[i * 4] * b.m_Rows[j] + a.m_Rows[i * 4 + 1] * b.m_Rows[4 + j] + a.m_Rows[i * 4 + 2] * b.m_Rows[8 + j] + (j == 3 ? a.m_Rows[i * 4 + 3] : 0f);
                }
            }
            return new Matrix4x4(r);
        }
    }
}
