namespace LorriTra.DataModelView
{
    using System.Collections.Generic;

    /// <summary>
    /// Dictionary key made of two values; two keys are equal when both values are.
    /// </summary>
    public struct _2Key<TFirst, TSecond>
    {
        private readonly TFirst m_First;
        private readonly TSecond m_Second;

        public _2Key(TFirst first, TSecond second)
        {
            m_First = first;
            m_Second = second;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is _2Key<TFirst, TSecond>))
            {
                return false;
            }

            var other = (_2Key<TFirst, TSecond>)obj;
            // EqualityComparer.Default accepts null values, so keys holding null compare without
            // throwing.
            return EqualityComparer<TFirst>.Default.Equals(m_First, other.m_First)
                && EqualityComparer<TSecond>.Default.Equals(m_Second, other.m_Second);
        }

        public override int GetHashCode()
        {
            // Scaling the first hash by 31 keeps swapped pairs apart: hashes 2 and 5 give 67,
            // while 5 and 2 give 157. Overflow wraps silently.
            return EqualityComparer<TFirst>.Default.GetHashCode(m_First) * 31 + EqualityComparer<TSecond>.Default.GetHashCode(m_Second);
        }
    }
}
