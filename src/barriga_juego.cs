//AUTO GENERATED CLASS
using UnityEngine;

internal class barriga_juego : SpriteLoader {
/// <summary>
/// There are eighteen rows, each read as x, y, width, height plus a fifth value that is 0 in every
/// row.
/// </summary>
int[][] get_rects = new int[][]{new int[]{0,0,285,329,0},new int[]{289,0,232,318,0},new int[]{523,0,282,368,0},new int[]{808,2,210,389,0},new int[]{3,334,248,434,0},new int[]{253,366,461,331,0},new int[]{718,392,304,331,0},new int[]{2,771,221,191,0},new int[]{256,695,198,325,0},new int[]{458,727,82,83,0},new int[]{543,727,83,83,0},new int[]{628,727,83,83,0},new int[]{713,727,83,83,0},new int[]{798,727,83,83,0},new int[]{479,814,65,24,0},new int[]{549,816,98,77,0},new int[]{654,816,98,77,0},new int[]{759,816,99,77,0}};
/// <summary>
/// Each row is read in triples of rect index, x, y, and 'new int[3]' is the single triple 0,0,0.
/// Frames 9 to 17 keep rect 0 or rect 3 at 0,0 and add a second triple placing a smaller rect at an
/// inner position.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{1,0,0},new int[]{2,0,0},new int[]{3,0,0},new int[]{4,0,0},new int[]{5,0,0},new int[]{6,0,0},new int[]{7,0,0},new int[]{8,0,0},new int[]{0,0,0, 9,55,35},new int[]{0,0,0, 10,54,35},new int[]{0,0,0, 11,54,35},new int[]{0,0,0, 12,54,35},new int[]{0,0,0, 13,54,35},new int[]{3,0,0, 14,45,38},new int[]{3,0,0, 15,33,25},new int[]{3,0,0, 16,33,25},new int[]{3,0,0, 17,33,25}};
int[][] get_offsets = new int[][]{new int[]{-93,-302},new int[]{-90,-286},new int[]{-88,-352},new int[]{-90,-379},new int[]{-90,-422},new int[]{-343,-316},new int[]{-89,-315},new int[]{-90,-161},new int[]{-122,-298},new int[]{-93,-302},new int[]{-93,-302},new int[]{-93,-302},new int[]{-93,-302},new int[]{-93,-302},new int[]{-91,-380},new int[]{-90,-379},new int[]{-90,-379},new int[]{-90,-379}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0],new int[0]};
/// <summary>
/// Each row is the box enclosing its frame's rects. For example, frame 14 puts rect 3 (210 by 389)
/// at 0,0 and rect 14 (65 by 24) at 45,38, ending at 110,62, so the box stays 210 by 389.
/// </summary>
int[][] get_size = new int[][]{new int[]{285,329},new int[]{232,318},new int[]{282,368},new int[]{210,389},new int[]{248,434},new int[]{461,331},new int[]{304,331},new int[]{221,191},new int[]{198,325},new int[]{285,329},new int[]{285,329},new int[]{285,329},new int[]{285,329},new int[]{285,329},new int[]{210,389},new int[]{210,389},new int[]{210,389},new int[]{210,389}};
/// <summary>
/// Every entry lies between 0 and 17, within the 18 frame rows.
/// </summary>
int[][] get_animations = new int[][]{
new int[]{15,16,17,16},
new int[]{3,14},
new int[]{14},
new int[]{16,17,16},
new int[]{4,8},
new int[]{5},
new int[]{7},
new int[]{1,0},
new int[]{6,2},
new int[]{9,10,11,12,13,9,10,11,10,12,13}};
/// <summary>
/// Row i holds one time for each entry of animation row i. The 20000 entries are 100 times the
/// usual 200, and row 5 holds 0 for its single frame.
/// </summary>
int[][] get_times = new int[][]{new int[]{20000,200,200,200},new int[]{20000,200},new int[]{200},new int[]{200,200,200},new int[]{200,200},new int[]{0},new int[]{200},new int[]{200,200},new int[]{200,200},new int[]{200,200,200,200,200,200,200,200,200,200,200}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //barriga_juego
