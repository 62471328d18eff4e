using UnityEngine;
using Cook2;

/// <summary>
/// 벽 한 칸. 왼쪽 벽과 오른쪽 벽은 같은 그림을 좌우로 뒤집어(localScale.x) 쓴다. 조각 번호로 그림을 고른다.
/// </summary>
public class WallObject : TileObject
{
}
