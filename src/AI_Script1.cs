/// <summary>
/// The second opponent's script: AI_Script under its own name, as SimpleGUI keeps a list of each.
/// </summary>
public class AI_Script1 : AI_Script {
}
