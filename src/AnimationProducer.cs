/// <summary>
/// Lets an implementer accept an AnimationListener through a setter, for animation callbacks.
/// </summary>
public interface AnimationProducer {
    void setAnimListener(AnimationListener l);
}
