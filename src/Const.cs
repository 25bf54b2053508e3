/// <summary>
/// An empty class: it declares no fields, methods or constants.
/// </summary>
public class Const
{
}
