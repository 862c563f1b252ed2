/*
 * Evaluates the arithmetic a user types into the toolbar's X, Y, W and H fields: numbers,
 * + - * /, unary minus and brackets, with * and / binding before + and -. Numbers are read in the
 * current culture, as the fields show them. Text that is not a complete expression throws a
 * FormatException, which the toolbar's caller catches.
 */
using System;
using System.Globalization;

namespace GalmeRix.ExpressionEvaluator
{
	public class Calculator
	{
		private string _Text;
		private int _Pos;

		public double Evaluate(string Expression)
		{
			_Text = Expression;
			_Pos = 0;
			double result = ReadSum();
			SkipSpaces();
			if(_Pos < _Text.Length)
				throw new FormatException("Unexpected '" + _Text[_Pos] + "' in " + Expression);
			return result;
		}

		// sum := product (('+' | '-') product)*
		private double ReadSum()
		{
			double value = ReadProduct();
			while(true)
			{
				if(Take('+'))
					value += ReadProduct();
				else if(Take('-'))
					value -= ReadProduct();
				else
					return value;
			}
		}

		// product := factor (('*' | '/') factor)*
		private double ReadProduct()
		{
			double value = ReadFactor();
			while(true)
			{
				if(Take('*'))
					value *= ReadFactor();
				else if(Take('/'))
					value /= ReadFactor();
				else
					return value;
			}
		}

		// factor := '-' factor | '+' factor | '(' sum ')' | number
		private double ReadFactor()
		{
			if(Take('-'))
				return -ReadFactor();
			if(Take('+'))
				return ReadFactor();
			if(Take('('))
			{
				double value = ReadSum();
				if(!Take(')'))
					throw new FormatException("Missing ')' in " + _Text);
				return value;
			}

			string sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			int start = _Pos;
			while(_Pos < _Text.Length && (char.IsDigit(_Text[_Pos]) || sep.IndexOf(_Text[_Pos]) >= 0))
				_Pos++;
			return double.Parse(_Text.Substring(start, _Pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture);
		}

		private bool Take(char c)
		{
			SkipSpaces();
			if(_Pos < _Text.Length && _Text[_Pos] == c)
			{
				_Pos++;
				return true;
			}
			return false;
		}

		private void SkipSpaces()
		{
			while(_Pos < _Text.Length && char.IsWhiteSpace(_Text[_Pos]))
				_Pos++;
		}
	}
}
