/*
 * The same timed level as SceneSetup11, with no added members.
 */
using UnityEngine;

public class SceneSetup13 : SceneSetup11
{

}
