/// <summary>
/// Fixed sprite-sheet description for SpriteLoader with three frames, each covering the full 1024
/// by 1024 area from the origin with zero offset. It has no references, animations, times, states
/// or next entries.
/// </summary>
internal class full512x512 : SpriteLoader {
 private int[] get_params = new int[]{3};
 private int[][] get_rects = new int[][]{new int[]{0, 0, 1024, 1024},new int[]{0, 0, 1024, 1024},new int[]{0, 0, 1024, 1024}};
 /// <summary>
 /// Frame rows begin with indexes 0 to 2; the three rects they refer to are identical.
 /// </summary>
 private int[][] get_frames = new int[][]{new int[]{0, 0, 0},new int[]{1, 0, 0},new int[]{2, 0, 0}};
 private int[][] get_offsets = new int[][]{new int[]{0, 0},new int[]{0, 0},new int[]{0, 0}};
 private int[][] get_refs = new int[][]{new int[]{},new int[]{},new int[]{}};
 private int[][] get_size = new int[][]{new int[]{1024, 1024},new int[]{1024, 1024},new int[]{1024, 1024}};
 private int[][] get_animations = new int[][]{};
 private int[][] get_times = new int[][]{};
 private int[][] get_estados = new int[][]{};
 private int[][] get_proximos = new int[][]{};
 /// <summary>
 /// Getters hand out the stored arrays themselves, so a caller that edits one changes it for every
 /// later call.
 /// </summary>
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
