												/// <summary>
												/// Hands SpriteLoader two still frames, 961 by 138
												/// and 961 by 133, one rect each in order, with zero
												/// offsets and no animations.
												/// </summary>
												internal class fondines : SpriteLoader
												{
													/// <summary>
													/// Third and fourth values equal the size rows; the
													/// fifth is 0 for both.
													/// </summary>
													private int[][] get_rects = new int[][] {
														new int[] {
															1, 
															2, 
															961, 
															138, 
															0}
														, 
														new int[] {
															1, 
															141, 
															961, 
															133, 
															0}
														}
														;
														/// <summary>
														/// Frame 0 uses rect 0 and frame 1 uses rect 1, both
														/// with the other values 0.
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
															}
															;
															/// <summary>
															/// Both offsets are zero, whereas chombras and
															/// guichavo1 use minus half the size. Resizing a
															/// frame here leaves its offset unchanged.
															/// </summary>
															private int[][] get_offsets = new int[][] {
																new int[] {
																	0, 
																	0}
																, 
																new int[] {
																	0, 
																	0}
																}
																;
																/// <summary>
																/// One empty entry per frame.
																/// </summary>
																private int[][] get_refs = new int[][] {
																	new int[0], 
																	new int[0]}
																	;
																	private int[][] get_size = new int[][] {
																		new int[] {
																			961, 
																			138}
																		, 
																		new int[] {
																			961, 
																			133}
																		}
																		;
																		/// <summary>
																		/// Both tables are empty: no frame sequence is
																		/// defined.
																		/// </summary>
																		private int[][] get_animations = new int[][] {}
																		;
																		private int[][] get_times = new int[][] {}
																		;
																		/// <summary>
																		/// Returns the field array itself rather than a copy.
																		/// The other getters below do the same with their
																		/// tables, so callers share them with this object.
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
