/*
 * The level's player, as GameController hands it to DataCenter.plyCtr.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
}
