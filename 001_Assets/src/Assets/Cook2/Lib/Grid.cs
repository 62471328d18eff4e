using System.Collections.Generic;
using UnityEngine;

namespace Cook2.Lib
{
    /// <summary>
    /// 타운 농장/목장의 길찾기 격자 : width x height 칸의 노드(칸 중심)와 이웃 칸으로 가는 간선(거리 비용).
    /// 노드 번호는 y * width + x. GridController 가 태그와 사용 여부를 입힌다.
    /// </summary>
    public class Grid : MonoBehaviour
    {
        public int width = 8;
        public int height = 8;
        public Vector2 cellSize = new Vector2(1f, 1f);
        public bool diagonal = false;

        public List<GridNode> nodes = new List<GridNode>();

        public bool IsValidIndex(int index)
        {
            return 0 <= index && index < nodes.Count;
        }

        public GridNode GetNode(int index)
        {
            return IsValidIndex(index) ? nodes[index] : null;
        }

        public void GenerateNodes()
        {
            nodes.Clear();
            Vector3 origin = transform.position;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    GridNode node = new GridNode();
                    node.index = y * width + x;
                    node.point = new Point(x, y);
                    node.center = origin + new Vector3((x + 0.5f) * cellSize.x, (y + 0.5f) * cellSize.y, 0f);
                    nodes.Add(node);
                }
            }

            for (int i = 0; i < nodes.Count; i++)
            {
                Point p = nodes[i].point;
                for (int dy = -1; dy <= 1; dy++)
                {
                    for (int dx = -1; dx <= 1; dx++)
                    {
                        if (dx == 0 && dy == 0) continue;
                        if (!diagonal && dx != 0 && dy != 0) continue;

                        int nx = p.x + dx;
                        int ny = p.y + dy;
                        if (nx < 0 || ny < 0 || nx >= width || ny >= height) continue;

                        GridNode next = nodes[ny * width + nx];
                        nodes[i].edges.Add(new GridEdge
                        {
                            prevIndex = i,
                            nextIndex = next.index,
                            cost = Vector3.Distance(nodes[i].center, next.center)
                        });
                    }
                }
            }
        }
    }
}
