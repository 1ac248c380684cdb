//AUTO GENERATED CLASS
using UnityEngine;

internal class tutorial : SpriteLoader {
/// <summary>
/// The two regions share a width of 648, with heights of 505 and 455.
/// </summary>
int[][] get_rects = new int[][]{new int[]{12,14,648,505,0},new int[]{12,528,648,455,0}};
/// <summary>
/// Frame 0 uses rect 0 and frame 1 uses rect 1, each alone at 0,0, so each size row equals its
/// rect's width and height.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{1,0,0}};
/// <summary>
/// Each offset is minus half the width and minus the height, so 648 gives -324, and the heights
/// give -505 and -455.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-324,-505},new int[]{-324,-455}};
int[][] get_refs = new int[][]{new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{648,505},new int[]{648,455}};
/// <summary>
/// Both arrays are empty rather than null, so getAnimations and getTimes return zero-length arrays.
/// </summary>
int[][] get_animations = new int[][]{};
int[][] get_times = new int[][]{};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //tutorial
