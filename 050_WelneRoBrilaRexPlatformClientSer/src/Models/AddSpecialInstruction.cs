/*
 * Carries a free-text special instructions string through the IAddSpecialInstruction ordering
 * interface; it starts null.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class AddSpecialInstruction : IAddSpecialInstruction
    	{
    		public string SpecialInstructions
    		{
    			get; set;
    		}
    		///<summary>Platform model constructor.</summary>
    		public AddSpecialInstruction()
    		{
    		}
    	}
}
