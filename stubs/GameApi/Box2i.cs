// Stand-in for OpenTK's maths.
namespace OpenTK.Mathematics;

public record struct Vector2i(int X, int Y);

public record struct Box2i(Vector2i Size);
