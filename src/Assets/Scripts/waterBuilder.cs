/*
 * Rebuilds the mesh of every assigned 2D water tool once, when this object awakes.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using Water2DTool;

public class waterBuilder : MonoBehaviour
{
   [SerializeField] private Water2D_Tool[] Water2DTools;

   private void Awake()
   {
      foreach (var item in Water2DTools)
      {
         item.OnAwakeMeshRebuild();
      }
   }


}
