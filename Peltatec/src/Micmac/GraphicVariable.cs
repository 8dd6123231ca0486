using System;
namespace Micmac
{
	/// <summary>
	/// Classe reprsentant une variable dans une amnagement Compensation. Elle peut contenir deux valeurs et un bool.
	/// </summary>
	[Serializable]
	public class GraphicVariable
	{
		/// <summary>
		/// Defaults to true in every constructor that takes no sign.
		/// </summary>
		private bool _positive;
		private double _val;
		/// <summary>
		/// Left at 0 unless the three-value constructor or the setter supplies it.
		/// </summary>
		private double _val2;
		private String _name;

		/// <summary>
		/// Nouvelle variable.
		/// </summary>
		public GraphicVariable(String name)
		{
			// The constructor stores name as given, even null; only the Name setter replaces null.
			_name = name;
			_positive = true;
			_val = 0;
		}

		/// <summary>
		/// Nouvelle variable.
		/// </summary>
		public GraphicVariable(String name, double val)
		{
			_name = name;
			_positive = true;
			_val = val;
		}

		/// <summary>
		/// Nouvelle variable.
		/// </summary>
		public GraphicVariable(String name, double val, double val2)
		{
			_name = name;
			_positive = true;
			_val = val;
			_val2 = val2;
		}
		/// <summary>
		/// Nouvelle variable.
		/// </summary>
		public GraphicVariable(String name, double val, bool positive)
		{
			_name = name;
			_positive = positive;
			_val = val;
		}
		/// <summary>
		/// Nouvelle variable.
		/// </summary>
		public GraphicVariable(String name, bool positive)
		{
			_name = name;
			_positive = positive;
			_val = 0;
		}
		/// <summary>
		/// Nombre positif. Renvoie true ou affecte true.
		/// </summary>
		public bool Positive
		{
			get
			{
				return _positive;
			}
			set
			{
				_positive = value;
			}
		}
		/// <summary>
		/// Valeur de la variable. Renvoie la valeur ou l'affecte.
		/// </summary>
		public double Value
		{
			get
			{
				return _val;
			}
			set
			{
				_val = value;
			}
		}
		/// <summary>
		/// Ecart type de la variable. Renvoie la valeur ou l'affecte.
		/// </summary>
		public double Value2
		{
			get
			{
				return _val2;
			}
			set
			{
				_val2 = value;
			}
		}
		/// <summary>
		/// Nom de la variable. Renvoie le nom ou l'affecte.
		/// </summary>
		public String Name
		{
			get
			{
				return _name;
			}
			// A null name is stored as "Anonyme", so after the setter Name is never null.
			set
			{
				if (value != null)
				{
					_name = value;
				}
				else
				{
					_name = "Anonyme";
				}
			}
		}
	}
}
