//AUTO GENERATED CLASS
using UnityEngine;

internal class charclotilde : SpriteLoader {
/// <summary>
/// Rect 0 is the 466 by 1008 figure, and rects 1 and 2 share a size of 101 by 77.
/// </summary>
int[][] get_rects = new int[][]{new int[]{22,16,466,1008,0},new int[]{491,916,101,77,0},new int[]{600,916,101,77,0}};
/// <summary>
/// Frames 1 and 2 place rect 1 or rect 2 at 107,148 in addition to rect 0 at 0,0, so the size row
/// stays 466 by 1008.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,107,148},new int[]{0,0,0, 2,107,148}};
/// <summary>
/// Each offset is minus half the width and minus the full height: 466 / 2 = 233 and 1008.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-233,-1008},new int[]{-233,-1008},new int[]{-233,-1008}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{466,1008},new int[]{466,1008},new int[]{466,1008}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{1,2},
new int[]{1}};
/// <summary>
/// Animation 1 alternates frames 1 and 2 at 200 each, while the single-frame rows use 0.
/// </summary>
int[][] get_times = new int[][]{new int[]{0},new int[]{200,200},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charclotilde
