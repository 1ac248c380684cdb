/// <summary>
/// Supplies an alphabet string with vertical offset and nested font offset integer arrays.
/// </summary>
public interface TextLoader {
    int[] getVerticalOffsets();
    int[][] getFontOffset();
    string getAlphabet();
}
