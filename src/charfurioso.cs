//AUTO GENERATED CLASS
using UnityEngine;

internal class charfurioso : SpriteLoader {
/// <summary>
/// Rect 0 is the 688 by 977 figure, and rects 1 and 2 share a size of 118 by 64.
/// </summary>
int[][] get_rects = new int[][]{new int[]{18,45,688,977,0},new int[]{727,926,118,64,0},new int[]{851,926,118,64,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 321,87 to rect 0 at 0,0, ending at 439,151, well inside
/// the size row.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,321,87},new int[]{0,0,0, 2,321,87}};
/// <summary>
/// Each offset is minus half the width and minus the height: 688 / 2 = 344 and 977.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-344,-977},new int[]{-344,-977},new int[]{-344,-977}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{688,977},new int[]{688,977},new int[]{688,977}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{1,2,1},
new int[]{1}};
/// <summary>
/// Animation 1 plays frames 1, 2, 1 at 200 each, and single-frame rows use 0.
/// </summary>
int[][] get_times = new int[][]{new int[]{0},new int[]{200,200,200},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charfurioso
