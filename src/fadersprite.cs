/// <summary>
/// Fixed sprite-sheet description handed to SpriteLoader through its get methods. It has four 120
/// by 120 frames cut from a 2 by 2 grid, each with the same offset, and no references, animations,
/// times, states or next entries. Each getter returns its stored array itself, so a caller that
/// edits it changes what later calls see.
/// </summary>
internal class fadersprite : SpriteLoader {
 private int[] get_params = new int[]{3};
 /// <summary>
 /// Each rect is x, y, width, height.
 /// </summary>
 private int[][] get_rects = new int[][]{new int[]{4, 4, 120, 120},new int[]{132, 4, 120, 120},new int[]{132, 132, 120, 120},new int[]{4, 132, 120, 120}};
 /// <summary>
 /// Each frame row begins with its rect index, so frames 0 to 3 use rects 0 to 3 in order.
 /// </summary>
 private int[][] get_frames = new int[][]{new int[]{0, 0, 0},new int[]{1, 0, 0},new int[]{2, 0, 0},new int[]{3, 0, 0}};
 /// <summary>
 /// Every offset is minus half the 120-pixel frame size on both axes.
 /// </summary>
 private int[][] get_offsets = new int[][]{new int[]{-60, -60},new int[]{-60, -60},new int[]{-60, -60},new int[]{-60, -60}};
 private int[][] get_refs = new int[][]{new int[]{},new int[]{},new int[]{},new int[]{}};
 private int[][] get_size = new int[][]{new int[]{120, 120},new int[]{120, 120},new int[]{120, 120},new int[]{120, 120}};
 private int[][] get_animations = new int[][]{};
 private int[][] get_times = new int[][]{};
 private int[][] get_estados = new int[][]{};
 private int[][] get_proximos = new int[][]{};
 public override int[] getParams() {
    return get_params;
  }
 public override int[][] getRects() {
    return get_rects;
  }
 public override int[][] getFrames() {
    return get_frames;
  }
 public override int[][] getOffsets() {
    return get_offsets;
  }
 public override int[][] getRefs() {
    return get_refs;
  }
 public override int[][] getSize() {
    return get_size;
  }
 public override int[][] getAnimations() {
    return get_animations;
  }
 public override int[][] getTimes() {
    return get_times;
  }
 public override int[][] getEstados() {
    return get_estados;
  }
 public override int[][] getProximos() {
    return get_proximos;
  }
}
