/*
 * Samples evenly spaced points along lines between paired vectors of the two input spreads, one
 * line for each group of Dim slices, and writes each line's points component by component into the
 * output.
 */
#region usings
using System.ComponentModel.Composition;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;
using VVVV.Core.Logging;

#endregion usings

namespace VVVV.Nodes
{
	#region PluginInfo
	[PluginInfo(Name = "SplitLines", 
	            Category = "Value",
	            Help = "Basic template with one value in/out", 
	            Tags = "")]
	#endregion PluginInfo
	public class ValueSplitLinesNode : IPluginEvaluate
	{
		
		#region fields & pins
		[Input("Input XYZ Vector", DefaultValue = 0)]
		ISpread<double> FInput1;
		
		[Input("Input2 XYZ Vector", DefaultValue = 1)]
		ISpread<double> FInput2;
		
		[Input("Count", DefaultValue = 4)]
		ISpread<int> VertexCount;
		
		[Input("Dimension", IsSingle = true, DefaultValue = 3)]
		ISpread<int> Dim;
		
		[Output("Output")]
		ISpread<double> FOutput;

		#pragma warning disable 649
		[Import()]
		public
		ILogger FLogger;
		
		#pragma warning restore
		#endregion fields & pins

		//called when data for any output pin is requested
		public void Evaluate(int SpreadMax)
		{
			
			FOutput.SliceCount = 0;
			
			int dim = Dim[0];
            int count = 0;
            int offset = 0;
           
			for (int i = 0; i < SpreadMax; i++)
			{
				// The first component of each vector grows the output by the point count times the
				// number of components, and offset marks where this vector's block starts.
				if(i%dim == 0)
					FOutput.SliceCount = (offset = FOutput.SliceCount)+VertexCount[count]*System.Math.Min(dim, SpreadMax-i);
				// A Count of 4 gives a step of 1/3, so the points fall at 0, 1/3, 2/3 and 1.
				double step = 1/((double)VertexCount[count]-1);
                for (int j = 0; j < VertexCount[count]; j++) 
                {
                    // Component i%dim of point j lands at offset+i%dim+j*dim.
                    FOutput[offset+i%dim+j*dim] = FInput1[i]+(FInput2[i]-FInput1[i])*(j*step);
                }
                
                // The next line's Count is used only after a full vector.
                if(i%dim == dim-1)
                    count++;
			}
		}
	}
}
