// Small stand-in for the AForge.Neuro neural network library, written from this
// program's calls (not the original): activation function, network, save/load.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AForge.Neuro
{
    public interface IActivationFunction
    {
        double Function(double x);

        // Derivative expressed through the function's output y = f(x).
        double DerivativeFromOutput(double y);
    }

    [Serializable]
    public class SigmoidFunction : IActivationFunction
    {
        private readonly double alpha;

        public SigmoidFunction(double alpha)
        {
            this.alpha = alpha;
        }

        public double Function(double x)
        {
            return 1.0 / (1.0 + Math.Exp(-alpha * x));
        }

        // f'(x) = alpha * f(x) * (1 - f(x))
        public double DerivativeFromOutput(double y)
        {
            return alpha * y * (1.0 - y);
        }
    }

    [Serializable]
    public class Network
    {
        // One generator for all networks, so networks built one after another differ.
        private static readonly Random random = new Random();

        internal IActivationFunction function;
        internal double[][][] weights;   // [layer][neuron][input]
        internal double[][] thresholds;  // [layer][neuron], added to the weighted sum

        internal Network(IActivationFunction function, int inputsCount, int[] neuronsCount)
        {
            this.function = function;
            weights = new double[neuronsCount.Length][][];
            thresholds = new double[neuronsCount.Length][];
            int inputs = inputsCount;
            for (int l = 0; l < neuronsCount.Length; l++)
            {
                weights[l] = new double[neuronsCount[l]][];
                thresholds[l] = new double[neuronsCount[l]];
                for (int n = 0; n < neuronsCount[l]; n++)
                {
                    weights[l][n] = new double[inputs];
                    for (int i = 0; i < inputs; i++)
                    {
                        // This stub draws weights and thresholds uniformly from [-1, 1), unlike
                        // AForge, whose neurons randomize from a default range of [0, 1).
                        weights[l][n][i] = random.NextDouble() * 2.0 - 1.0;
                    }
                    thresholds[l][n] = random.NextDouble() * 2.0 - 1.0;
                }
                inputs = neuronsCount[l];
            }
        }

        public virtual double[] Compute(double[] input)
        {
            double[][] outputs = ComputeLayers(input);
            return (double[])outputs[outputs.Length - 1].Clone();
        }

        // Forward pass keeping the output of every layer (needed by the learners).
        internal double[][] ComputeLayers(double[] input)
        {
            if (input.Length != weights[0][0].Length)
            {
                throw new ArgumentException("The input vector does not fit the network's inputs count.", "input");
            }
            double[][] outputs = new double[weights.Length][];
            double[] x = input;
            for (int l = 0; l < weights.Length; l++)
            {
                outputs[l] = new double[weights[l].Length];
                for (int n = 0; n < weights[l].Length; n++)
                {
                    double sum = thresholds[l][n];
                    double[] w = weights[l][n];
                    for (int i = 0; i < w.Length; i++)
                    {
                        sum += w[i] * x[i];
                    }
                    outputs[l][n] = function.Function(sum);
                }
                x = outputs[l];
            }
            return outputs;
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new BinaryFormatter().Serialize(stream, this);
            }
        }

        public static Network Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (Network)new BinaryFormatter().Deserialize(stream);
            }
        }
    }

    [Serializable]
    public class ActivationNetwork : Network
    {
        public ActivationNetwork(IActivationFunction function, int inputsCount, params int[] neuronsCount)
            : base(function, inputsCount, neuronsCount)
        {
        }
    }
}
