//AUTO GENERATED CLASS
using UnityEngine;

internal class charflorinda : SpriteLoader {
/// <summary>
/// Rect 0 is the 323 by 802 figure, and rects 1 and 2 share a size of 110 by 58.
/// </summary>
int[][] get_rects = new int[][]{new int[]{24,28,323,802,0},new int[]{33,851,110,58,0},new int[]{155,851,110,58,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 160,111 to rect 0 at 0,0, so the size row stays 323 by
/// 802.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,160,111},new int[]{0,0,0, 2,160,111}};
/// <summary>
/// The x offset is half of 323 with the fraction dropped, giving 161, and the y offset is the full
/// height of 802, both negated.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-161,-802},new int[]{-161,-802},new int[]{-161,-802}};
/// <summary>
/// Only frames 1 and 2 carry four values here, and frame 0 has none.
/// </summary>
int[][] get_refs = new int[][]{new int[0],new int[]{0,0,250,155},new int[]{0,0,274,238}};
int[][] get_size = new int[][]{new int[]{323,802},new int[]{323,802},new int[]{323,802}};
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
} //charflorinda
