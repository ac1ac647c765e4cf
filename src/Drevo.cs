/*
 * Declares no fields or methods, so it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Drevo : MonoBehaviour
{
   
}
