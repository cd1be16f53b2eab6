/*
 * A Button subclass that adds no members of its own.
 */
using UnityEngine.UI;

public class MultiImageButton : Button
{
}
