//AUTO GENERATED CLASS
using UnityEngine;

internal class charbarriga : SpriteLoader {
/// <summary>
/// Rect 0 is the full 730 by 1012 body, while rects 1 and 2 are small regions of nearly equal size.
/// </summary>
int[][] get_rects = new int[][]{new int[]{3,11,730,1012,0},new int[]{779,770,184,106,0},new int[]{774,895,187,108,0}};
/// <summary>
/// Frames 1 and 2 keep rect 0 at 0,0 and add rect 1 or rect 2 at an inner position, so every size
/// row stays 730 by 1012.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,270,67},new int[]{0,0,0, 2,264,63}};
int[][] get_offsets = new int[][]{new int[]{-365,-1012},new int[]{-365,-1012},new int[]{-365,-1012}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{730,1012},new int[]{730,1012},new int[]{730,1012}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{2,1,2},
new int[]{2}};
/// <summary>
/// Single-frame animations carry time 0, and animation 1 steps through its three frames at 200
/// each.
/// </summary>
int[][] get_times = new int[][]{new int[]{0},new int[]{200,200,200},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charbarriga
