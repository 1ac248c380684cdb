//AUTO GENERATED CLASS
using UnityEngine;

internal class charquico : SpriteLoader {
/// <summary>
/// Rect 0 is the 328 by 746 figure, and rects 1 and 2 share a size of 145 by 148.
/// </summary>
int[][] get_rects = new int[][]{new int[]{44,25,328,746,0},new int[]{10,790,145,148,0},new int[]{169,790,145,148,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 125,41 to rect 0 at 0,0, so the size row stays 328 by
/// 746.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,125,41},new int[]{0,0,0, 2,125,41}};
/// <summary>
/// Each offset is minus half the width and minus the height: 328 / 2 = 164 and 746.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-164,-746},new int[]{-164,-746},new int[]{-164,-746}};
/// <summary>
/// Only frames 1 and 2 carry four values here, and frame 0 has none.
/// </summary>
int[][] get_refs = new int[][]{new int[0],new int[]{0,0,239,156},new int[]{0,0,226,157}};
int[][] get_size = new int[][]{new int[]{328,746},new int[]{328,746},new int[]{328,746}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{1,2,1},
new int[]{1}};
int[][] get_times = new int[][]{new int[]{0},new int[]{200,200,200},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charquico
