namespace Cook2
{
	/// <summary>
	/// 타일 좌표 (X, Y). 크기(GridSize)로도 쓴다.
	/// </summary>
	public struct Grid
	{
		public int X;
		public int Y;

		public Grid(int _x, int _y)
		{
			X = _x;
			Y = _y;
		}

		public static Grid Zero()
		{
			return new Grid(0, 0);
		}

		public bool IsZero()
		{
			return X == 0 && Y == 0;
		}

		// 아직 맵 위에 놓이지 않은 (배치 중인) 객체의 좌표 : 음수 칸 (미정은 (-1, -1))
		public bool IsDisposting()
		{
			return X < 0 || Y < 0;
		}
		public Grid Clone()
		{
			return new Grid(X, Y);
		}

		public static Grid operator +(Grid _a, Grid _b)
		{
			return new Grid(_a.X + _b.X, _a.Y + _b.Y);
		}

		public static Grid operator -(Grid _a, Grid _b)
		{
			return new Grid(_a.X - _b.X, _a.Y - _b.Y);
		}

		public static Grid operator +(Grid _a, int _v)
		{
			return new Grid(_a.X + _v, _a.Y + _v);
		}

		public static Grid operator -(Grid _a, int _v)
		{
			return new Grid(_a.X - _v, _a.Y - _v);
		}

		// 두 축 모두 비교 (범위 안에 있는지: min <= g && g <= max)
		public static bool operator <=(Grid _a, Grid _b)
		{
			return _a.X <= _b.X && _a.Y <= _b.Y;
		}

		public static bool operator >=(Grid _a, Grid _b)
		{
			return _a.X >= _b.X && _a.Y >= _b.Y;
		}

		public static bool operator <(Grid _a, Grid _b)
		{
			return _a.X < _b.X && _a.Y < _b.Y;
		}

		public static bool operator >(Grid _a, Grid _b)
		{
			return _a.X > _b.X && _a.Y > _b.Y;
		}

		public bool Equals(Grid _other)
		{
			return X == _other.X && Y == _other.Y;
		}

		public override bool Equals(object _obj)
		{
			return (_obj is Grid) && Equals((Grid)_obj);
		}

		public override int GetHashCode()
		{
			return (X * 397) ^ Y;
		}

		public override string ToString()
		{
			return string.Format("({0}, {1})", X, Y);
		}
	}
}
