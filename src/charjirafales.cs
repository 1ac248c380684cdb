//AUTO GENERATED CLASS
using UnityEngine;

internal class charjirafales : SpriteLoader {
/// <summary>
/// Rect 0 is the 491 by 810 figure, and rects 1 and 2 share a size of 135 by 99.
/// </summary>
int[][] get_rects = new int[][]{new int[]{31,27,491,810,0},new int[]{88,859,135,99,0},new int[]{241,859,135,99,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 251,107 to rect 0 at 0,0, so the size row stays 491 by
/// 810.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,251,107},new int[]{0,0,0, 2,251,107}};
/// <summary>
/// The x offset is half of 491 with the fraction dropped, giving 245, and the y offset is the full
/// height of 810, both negated.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-245,-810},new int[]{-245,-810},new int[]{-245,-810}};
/// <summary>
/// Only frames 1 and 2 carry four values here, and frame 0 has none.
/// </summary>
int[][] get_refs = new int[][]{new int[0],new int[]{0,0,295,171},new int[]{0,0,314,161}};
int[][] get_size = new int[][]{new int[]{491,810},new int[]{491,810},new int[]{491,810}};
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
} //charjirafales
