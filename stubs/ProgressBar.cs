// Stand-in for the ProgressBar plug-in's ProgressBarBehaviour (its drawing is not rebuilt here): the
// bar keeps the value it is set to.
using UnityEngine;

namespace ProgressBar
{
	public class ProgressBarBehaviour : MonoBehaviour
	{
		public float Value { get; set; }
	}
}
