namespace Cook2.Lib
{
    /// <summary>
    /// 격자 칸 좌표 (GridNode.point)
    /// </summary>
    [System.Serializable]
    public struct Point
    {
        public int x;
        public int y;

        public Point(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }
}
