						/// <summary>
						/// Hands SpriteLoader the tables for four still frames, one rect per frame
						/// in order, with no animations or times. Each offset is minus half the
						/// frame's size under integer division, so 150 by 113 gives -75 and -56,
						/// and 114 by 115 gives -57 and -57. A changed size needs its offset
						/// recomputed the same way to keep that pattern.
						/// </summary>
						internal class chombras : SpriteLoader
						{
							/// <summary>
							/// The third and fourth values equal the size rows; the fifth is 0 in
							/// all four.
							/// </summary>
							private int[][] get_rects = new int[][] {
								new int[] {
									4, 
									4, 
									114, 
									115, 
									0}
								, 
								new int[] {
									2, 
									141, 
									150, 
									113, 
									0}
								, 
								new int[] {
									158, 
									170, 
									96, 
									86, 
									0}
								, 
								new int[] {
									127, 
									7, 
									106, 
									107, 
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
									, 
									new int[] {
										3, 
										0, 
										0}
									}
									;
									private int[][] get_offsets = new int[][] {
										new int[] {
											-57, 
											-57}
										, 
										new int[] {
											-75, 
											-56}
										, 
										new int[] {
											-48, 
											-43}
										, 
										new int[] {
											-53, 
											-53}
										}
										;
										/// <summary>
										/// One empty entry per frame, four in all.
										/// </summary>
										private int[][] get_refs = new int[][] {
											new int[0], 
											new int[0], 
											new int[0], 
											new int[0]}
											;
											private int[][] get_size = new int[][] {
												new int[] {
													114, 
													115}
												, 
												new int[] {
													150, 
													113}
												, 
												new int[] {
													96, 
													86}
												, 
												new int[] {
													106, 
													107}
												}
												;
												/// <summary>
												/// No frame sequence: both the animation and the time
												/// tables are empty.
												/// </summary>
												private int[][] get_animations = new int[][] {}
												;
												private int[][] get_times = new int[][] {}
												;
												/// <summary>
												/// The getters return the field arrays themselves,
												/// not copies. Each chombras object gets its own set,
												/// since these are instance fields.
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
