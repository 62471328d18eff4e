// Stands in for CodeStage.AntiCheat's ObscuredInt: an int kept masked in memory, converted to and from int.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>
	{
		static int s_nextKey = 0x2A5C1F;

		int m_key;
		int m_hiddenValue;

		ObscuredInt(int value)
		{
			m_key = s_nextKey;
			s_nextKey = s_nextKey * 1103515245 + 12345;
			m_hiddenValue = value ^ m_key;
		}

		int Value { get { return m_hiddenValue ^ m_key; } }

		public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
		public static implicit operator int(ObscuredInt value) { return value.Value; }

		public bool Equals(ObscuredInt other) { return Value == other.Value; }
		public override bool Equals(object obj) { return obj is ObscuredInt && Equals((ObscuredInt)obj); }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override string ToString() { return Value.ToString(); }
	}
}
