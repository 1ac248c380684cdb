//AUTO GENERATED CLASS
using UnityEngine;

internal class charjaimito : SpriteLoader {
/// <summary>
/// Rect 0 is the 709 by 1013 figure, and rects 1 and 2 share a size of 168 by 126 at different y
/// positions.
/// </summary>
int[][] get_rects = new int[][]{new int[]{26,11,709,1013,0},new int[]{792,872,168,126,0},new int[]{792,737,168,126,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 167,159 to rect 0 at 0,0, so the size row stays 709 by
/// 1013.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,167,159},new int[]{0,0,0, 2,167,159}};
/// <summary>
/// The x offset is half of 709 with the fraction dropped, giving 354, and the y offset is the full
/// height of 1013, both negated.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-354,-1013},new int[]{-354,-1013},new int[]{-354,-1013}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{709,1013},new int[]{709,1013},new int[]{709,1013}};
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
} //charjaimito
