/*
 * Finds a path between two grid nodes with an A*-style search and returns it as the list of edges
 * from start to goal. Nodes come from a priority queue ordered by cost. Each neighbour reached
 * over an edge records its best-known cost and the edge that reached it, and the goal's path is
 * rebuilt by following those edges backwards. Returns null, with a log, for invalid or equal
 * indices or when the goal is never reached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Cook2.Lib
{
    public static class GridSearch
    {
        public class NodeInfo
        {
            public int index;
            public float cost;
            public NodeInfo(int index, float cost)
            {
                this.index = index;
                this.cost = cost;
            }
        }
        public static List<GridEdge> SearchAStar(this Grid grid, int startIndex, int endIndex)
        {
            if (!grid.IsValidIndex(startIndex))
            {
                Debug.LogError("Invalid Index: " + startIndex);
                return null;
            }
            if (!grid.IsValidIndex(endIndex))
            {
                Debug.LogError("Invalid Index: " + endIndex);
                return null;
            }
            if (startIndex == endIndex)
            {
                Debug.LogError("startIndex == endIndex");
                return null;
            }
            GridNode goalNode = grid.GetNode(endIndex);
            Dictionary<int, GridEdge> cameEdgeDic = new Dictionary<int, GridEdge>();
            Dictionary<int, float>   currentCostDic = new Dictionary<int, float>();
            Dictionary<int, float> heuristicCostDic = new Dictionary<int, float>();

            // The comparer never returns 0, so equal costs are ordered by which side is passed
            // first.
            PriorityQueue<NodeInfo> frontierQueue = new PriorityQueue<NodeInfo>((a, b) => { return a.cost < b.cost ? -1 : 1; });
            frontierQueue.Enqueue(new NodeInfo(startIndex, 0));
            while (!frontierQueue.IsEmpty())
            {
                var min = frontierQueue.Dequeue();
                int currIdx = min.index;
                // Stops as soon as the goal is taken from the queue; nodes are not marked as
                // visited, so a node can be dequeued again.
                if (currIdx == endIndex)
                {
                    break;
                }
                var currNode = grid.GetNode(currIdx);
                for (int i = 0; i < currNode.edges.Count; i++)
                {
                    var edge      = currNode.edges[i];
                    var nextIdx   = edge.nextIndex;
                    var nextNode  = grid.GetNode(nextIdx);
                    // Disabled nodes are never entered, except the goal, so a disabled goal is
                    // still reachable; the start node's own flag is not checked.
                    bool skip = nextIdx != endIndex && !nextNode.isEnabled;
                    if(skip) continue;

                    // Squared straight-line distance from this neighbour to the goal.
                    float heu = Vector3.SqrMagnitude(goalNode.center - nextNode.center);
                    // The start node has no recorded cost, so edges leaving it cost just their own
                    // value.
                    var nextCost = currentCostDic.ContainsKey(currIdx) ? currentCostDic[currIdx] + edge.cost : edge.cost;
                    if (!cameEdgeDic.ContainsKey(edge.nextIndex))
                    {
                        // First discovery of a node. Example: an edge from the start with cost 1
                        // to a node 10 units from the goal gives cost 1 and priority 1 + 100 ×
                        // 0.01 = 2.
                        cameEdgeDic[edge.nextIndex] = edge;
                        currentCostDic[edge.nextIndex] = nextCost;
                        heuristicCostDic[edge.nextIndex] = nextCost + heu * 0.01f; // 휴리스틱을 0.01로 낮게 잡아줌으로써 고른 선택을 가져가고 실패하면 휴리스틱 계산을 해주는 식.
                        frontierQueue.Enqueue(new NodeInfo(edge.nextIndex, heuristicCostDic[edge.nextIndex]));
                    }
                    else if (nextCost < currentCostDic[edge.nextIndex])
                    {
                        cameEdgeDic[edge.nextIndex] = edge;
                        currentCostDic[edge.nextIndex] = nextCost;
                        // An improved cost uses the full squared distance, so the same node
                        // reached later at cost 0.5 gets priority 0.5 + 100 = 100.5.
                        heuristicCostDic[edge.nextIndex] = nextCost + heu;
                        // The improved entry is queued beside the old one, which stays in the
                        // queue.
                        frontierQueue.Enqueue(new NodeInfo(edge.nextIndex, heuristicCostDic[edge.nextIndex]));
                        frontierQueue.Sort();
                    }
                }
            }
            if (cameEdgeDic.ContainsKey(endIndex))
            {
                List<GridEdge> pathEdgeList = new List<GridEdge>();
                int currIdx = endIndex;
                while (true)
                {
                    // Inserting at the front puts the edges in start-to-goal order; the walk stops
                    // at the edge whose prevIndex is the start.
                    pathEdgeList.Insert(0, cameEdgeDic[currIdx]);
                    if (cameEdgeDic[currIdx].prevIndex == startIndex)
                    {
                        break;
                    }
                    else
                    {
                        currIdx = cameEdgeDic[currIdx].prevIndex;
                    }
                }
                return pathEdgeList;
            }
            else
            {
                Debug.LogWarning("could't find path");
                return null;
            }
        }
    }
}
