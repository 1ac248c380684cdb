//AUTO GENERATED CLASS
using UnityEngine;

internal class charnionio : SpriteLoader {
/// <summary>
/// Rect 0 is the 594 by 933 figure, and rects 1 and 2 share a size of 148 by 111.
/// </summary>
int[][] get_rects = new int[][]{new int[]{0,26,594,933,0},new int[]{716,908,148,111,0},new int[]{870,908,148,111,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 264,70 to rect 0 at 0,0, so the size row stays 594 by
/// 933.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,264,70},new int[]{0,0,0, 2,264,70}};
/// <summary>
/// Each offset is minus half the width and minus the height: 594 / 2 = 297 and 933.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-297,-933},new int[]{-297,-933},new int[]{-297,-933}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{594,933},new int[]{594,933},new int[]{594,933}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{1,2,1},
new int[]{1}};
/// <summary>
/// Every time here is 200, including the two single-frame animations.
/// </summary>
int[][] get_times = new int[][]{new int[]{200},new int[]{200,200,200},new int[]{200}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charnionio
