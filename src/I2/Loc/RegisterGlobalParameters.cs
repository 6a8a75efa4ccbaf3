/*
 * Registers this component as a global parameter source while it is enabled. OnEnable adds it only
 * if it is absent and then re-localizes everything so that the parameters take effect. OnDisable
 * removes it. The base lookup always returns null and is virtual, so that subclasses can supply
 * values.
 */
using UnityEngine;
using System.Collections.Generic;


namespace I2.Loc
{
	public class RegisterGlobalParameters : MonoBehaviour, ILocalizationParamsManager
	{
		public virtual void OnEnable()
		{
			if (!LocalizationManager.ParamManagers.Contains(this))
			{
				LocalizationManager.ParamManagers.Add(this);
				LocalizationManager.LocalizeAll(true);
			}
		}
		
		public virtual void OnDisable()
		{
			LocalizationManager.ParamManagers.Remove(this);
		}
		
		public virtual string GetParameterValue( string ParamName )
		{
			return null;
		}
	}

}
