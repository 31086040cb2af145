/*
 * The same timed level as SceneSetup10, with no added members.
 */
using UnityEngine;

public class SceneSetup12 : SceneSetup10
{

}
