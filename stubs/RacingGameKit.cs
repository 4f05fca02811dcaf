// Stand-in for the racing kit's Racer_Register, which is not part of this project: not the kit's code.
using UnityEngine;

namespace RacingGameKit
{
	public class Racer_Register : MonoBehaviour
	{
		public string RacerName;
	}
}
