/*
 * One road cell: its grid row and column, plus direction and road kind stored as ints.
 */
using UnityEngine;

public class RoadObj
{
	public int RowIndex { get; set; }       //行下标
	public int ColumnIndex { get; set; }    //列下标
	public int 方向类别 { get; set; }       //方向方向类别
	public int 道路类别 { get; set; }       //普通道路或跳格道路等类别
}
