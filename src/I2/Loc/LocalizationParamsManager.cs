using UnityEngine;
using System.Collections.Generic;

namespace I2.Loc
{
	// This component has one or more parameters that can be used to Localize
	// Those parameters have a value that can be modified and will be used to Localize.
	//
	// This component requires it to be in the same gameobject that the Localize component
	// or any other Localization component like SetSpriteFromTerm
	public class LocalizationParamsManager : MonoBehaviour, ILocalizationParamsManager	// This can be used to localize texts with {[param_1]} {[param_2]}...
	{
		#region Variables

		[System.Serializable]
		public struct ParamValue
		{
			public string Name;
			public string Value;
		};	
		[SerializeField]
		public List<ParamValue> _Params = new List<ParamValue>();
	
		#endregion
	
		#region ILocalizationParamsManager
	
		/// <summary>
		/// Searches by exact, case-sensitive name and returns the first match, or null when the
		/// name is absent or the list is null.
		/// </summary>
		public string GetParameterValue( string ParamName )
		{
			if (_Params != null)
				for (int i=0, imax=_Params.Count; i<imax; ++i)
					if (_Params[i].Name==ParamName)
						return _Params[i].Value;
			return null;
		}
	
		/// <summary>
		/// Updates the first entry with this name or appends a new one, so names stay unique when
		/// set only through here. Pass localize=false to batch several changes before a single
		/// refresh.
		/// </summary>
		public void SetParameterValue( string ParamName, string ParamValue, bool localize=true)
		{
			bool found=false;
			for (int i=0, imax=_Params.Count; i<imax; ++i)
				if (_Params[i].Name==ParamName)
				{
					// ParamValue is a struct, so the indexer returns a copy that must be written
					// back or the change is lost.
					ParamValue p = _Params[i]; 
					p.Value = ParamValue;
					_Params[i] = p;
					found=true;
					break;
				}
			if (!found)
				_Params.Add (new ParamValue{Name=ParamName,Value=ParamValue});

			if (localize)
				OnLocalize();
		}

		/// <summary>
		/// Refreshes only a Localize component on this same GameObject and does nothing without
		/// one.
		/// </summary>
		public void OnLocalize()
		{
			Localize loc = GetComponent<Localize>();
			if (loc!=null)
				loc.OnLocalize(true);
		}
		#endregion
	}
}
