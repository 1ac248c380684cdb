																										/// <summary>
																										/// Hands SpriteLoader three large still frames, one
																										/// rect each in order, with no animations. Its
																										/// offsets are set per frame rather than derived from
																										/// the sizes. Frame 0, 355 by 659, has -177, about
																										/// minus half its first size value, and -659, minus
																										/// its whole second one. Frames 1 and 2 fit neither
																										/// the half nor the whole pattern.
																										/// </summary>
																										internal class intro : SpriteLoader
																										{
																											/// <summary>
																											/// The third and fourth values equal the size rows,
																											/// 355 by 659, 502 by 342 and 517 by 320; the fifth
																											/// is 0 in all three.
																											/// </summary>
																											private int[][] get_rects = new int[][] {
																												new int[] {
																													1, 
																													0, 
																													355, 
																													659, 
																													0}
																												, 
																												new int[] {
																													356, 
																													3, 
																													502, 
																													342, 
																													0}
																												, 
																												new int[] {
																													351, 
																													400, 
																													517, 
																													320, 
																													0}
																												}
																												;
																												/// <summary>
																												/// Frame k uses rect k, with the other two values 0.
																												/// </summary>
																												private int[][] get_frames = new int[][] {
																													new int[] {
																														0, 
																														0, 
																														0}
																													, 
																													new int[] {
																														1, 
																														0, 
																														0}
																													, 
																													new int[] {
																														2, 
																														0, 
																														0}
																													}
																													;
																													/// <summary>
																													/// Frame 1 (502 by 342) has -238 and -202, and frame
																													/// 2 (517 by 320) has -256 and -175. Half sizes would
																													/// be 251, 171 and 258, 160, so these values cannot
																													/// be recomputed from the sizes and have to be set
																													/// directly when a rect changes.
																													/// </summary>
																													private int[][] get_offsets = new int[][] {
																														new int[] {
																															-177, 
																															-659}
																														, 
																														new int[] {
																															-238, 
																															-202}
																														, 
																														new int[] {
																															-256, 
																															-175}
																														}
																														;
																														/// <summary>
																														/// Three empty entries, one per frame.
																														/// </summary>
																														private int[][] get_refs = new int[][] {
																															new int[0], 
																															new int[0], 
																															new int[0]}
																															;
																															private int[][] get_size = new int[][] {
																																new int[] {
																																	355, 
																																	659}
																																, 
																																new int[] {
																																	502, 
																																	342}
																																, 
																																new int[] {
																																	517, 
																																	320}
																																}
																																;
																																/// <summary>
																																/// Both tables are empty, so all three frames are
																																/// stills.
																																/// </summary>
																																private int[][] get_animations = new int[][] {}
																																;
																																private int[][] get_times = new int[][] {}
																																;
																																/// <summary>
																																/// Returns the array itself, not a copy; each getter
																																/// below does the same with its own field.
																																/// </summary>
																																public override int[][] getRects()
																																{
																																	return get_rects;
																																}
																																public override int[][] getFrames()
																																{
																																	return get_frames;
																																}
																																public override int[][] getOffsets()
																																{
																																	return get_offsets;
																																}
																																public override int[][] getRefs()
																																{
																																	return get_refs;
																																}
																																public override int[][] getSize()
																																{
																																	return get_size;
																																}
																																public override int[][] getAnimations()
																																{
																																	return get_animations;
																																}
																																public override int[][] getTimes()
																																{
																																	return get_times;
																																}
																																}
