// Small stand-in for the AForge.Neuro neural network library, written from this
// program's calls (not the original): supervised learning (backprop and RPROP).
using System;

namespace AForge.Neuro.Learning
{
    public interface ISupervisedLearning
    {
        double Run(double[] input, double[] output);

        double RunEpoch(double[][] input, double[][] output);
    }

    internal static class Gradient
    {
        // Forward pass plus error back-propagation. deltas[l][n] = -dE/dnet for neuron n
        // of layer l, with E = sum((target - y)^2) / 2, which is returned.
        internal static double Deltas(Network network, double[] input, double[] target,
            out double[][] outputs, out double[][] deltas)
        {
            outputs = network.ComputeLayers(input);
            int last = outputs.Length - 1;
            deltas = new double[outputs.Length][];
            deltas[last] = new double[outputs[last].Length];
            double error = 0.0;
            for (int n = 0; n < outputs[last].Length; n++)
            {
                double y = outputs[last][n];
                double e = target[n] - y;
                error += e * e;
                deltas[last][n] = e * network.function.DerivativeFromOutput(y);
            }
            for (int l = last - 1; l >= 0; l--)
            {
                deltas[l] = new double[outputs[l].Length];
                for (int n = 0; n < outputs[l].Length; n++)
                {
                    // Sum of the next layer's deltas weighted by the connections from n.
                    double sum = 0.0;
                    for (int k = 0; k < deltas[l + 1].Length; k++)
                    {
                        sum += deltas[l + 1][k] * network.weights[l + 1][k][n];
                    }
                    deltas[l][n] = sum * network.function.DerivativeFromOutput(outputs[l][n]);
                }
            }
            return error / 2.0;
        }

        // Array of the same shape as the network's weights, filled with value.
        internal static double[][][] LikeWeights(Network network, double value)
        {
            double[][][] a = new double[network.weights.Length][][];
            for (int l = 0; l < a.Length; l++)
            {
                a[l] = new double[network.weights[l].Length][];
                for (int n = 0; n < a[l].Length; n++)
                {
                    // One extra slot at the end stands for the threshold.
                    a[l][n] = new double[network.weights[l][n].Length + 1];
                    for (int i = 0; i < a[l][n].Length; i++)
                    {
                        a[l][n][i] = value;
                    }
                }
            }
            return a;
        }
    }

    [Serializable]
    public class BackPropagationLearning : ISupervisedLearning
    {
        private readonly ActivationNetwork network;
        private readonly double[][][] previous;  // last updates, for the momentum term

        public double LearningRate { get; set; } = 0.1;

        public double Momentum { get; set; }

        public BackPropagationLearning(ActivationNetwork network)
        {
            this.network = network;
            previous = Gradient.LikeWeights(network, 0.0);
        }

        public double Run(double[] input, double[] output)
        {
            double[][] outputs, deltas;
            double error = Gradient.Deltas(network, input, output, out outputs, out deltas);
            for (int l = 0; l < deltas.Length; l++)
            {
                double[] x = l == 0 ? input : outputs[l - 1];
                for (int n = 0; n < deltas[l].Length; n++)
                {
                    double[] w = network.weights[l][n];
                    double[] p = previous[l][n];
                    for (int i = 0; i < w.Length; i++)
                    {
                        // This stub adds the full learning-rate step plus Momentum times the
                        // previous update, unlike AForge, which blends them as LearningRate times
                        // (Momentum times the previous update plus (1 minus Momentum) times the
                        // new gradient step), so a nonzero Momentum gives larger steps here.
                        p[i] = LearningRate * deltas[l][n] * x[i] + Momentum * p[i];
                        w[i] += p[i];
                    }
                    p[w.Length] = LearningRate * deltas[l][n] + Momentum * p[w.Length];
                    network.thresholds[l][n] += p[w.Length];
                }
            }
            return error;
        }

        public double RunEpoch(double[][] input, double[][] output)
        {
            double error = 0.0;
            for (int s = 0; s < input.Length; s++)
            {
                error += Run(input[s], output[s]);
            }
            return error;
        }
    }

    [Serializable]
    public class ResilientBackpropagationLearning : ISupervisedLearning
    {
        private const double Increase = 1.2;
        private const double Decrease = 0.5;
        private const double MaxUpdate = 50.0;
        private const double MinUpdate = 1e-6;

        private readonly ActivationNetwork network;
        private double[][][] updates;            // per-weight step sizes
        private readonly double[][][] previous;  // gradients of the last epoch
        private double learningRate = 0.0125;

        public double LearningRate
        {
            get { return learningRate; }
            set
            {
                learningRate = value;
                updates = Gradient.LikeWeights(network, value);
            }
        }

        public ResilientBackpropagationLearning(ActivationNetwork network)
        {
            this.network = network;
            updates = Gradient.LikeWeights(network, learningRate);
            previous = Gradient.LikeWeights(network, 0.0);
        }

        public double Run(double[] input, double[] output)
        {
            return RunEpoch(new[] { input }, new[] { output });
        }

        public double RunEpoch(double[][] input, double[][] output)
        {
            // Sum dE/dw over the whole epoch (last slot of each row: the threshold).
            double[][][] gradient = Gradient.LikeWeights(network, 0.0);
            double error = 0.0;
            for (int s = 0; s < input.Length; s++)
            {
                double[][] outputs, deltas;
                error += Gradient.Deltas(network, input[s], output[s], out outputs, out deltas);
                for (int l = 0; l < deltas.Length; l++)
                {
                    double[] x = l == 0 ? input[s] : outputs[l - 1];
                    for (int n = 0; n < deltas[l].Length; n++)
                    {
                        double[] g = gradient[l][n];
                        for (int i = 0; i < x.Length; i++)
                        {
                            g[i] -= deltas[l][n] * x[i];
                        }
                        g[x.Length] -= deltas[l][n];
                    }
                }
            }

            for (int l = 0; l < gradient.Length; l++)
            {
                for (int n = 0; n < gradient[l].Length; n++)
                {
                    double[] w = network.weights[l][n];
                    for (int i = 0; i <= w.Length; i++)
                    {
                        double step = Step(l, n, i, gradient[l][n][i]);
                        if (i < w.Length)
                        {
                            w[i] += step;
                        }
                        else
                        {
                            network.thresholds[l][n] += step;
                        }
                    }
                }
            }
            return error;
        }

        // RPROP rule: grow the step while the gradient keeps its sign, shrink it and
        // skip this update when the sign flips; move against the gradient's sign.
        private double Step(int l, int n, int i, double g)
        {
            double change = previous[l][n][i] * g;
            if (change > 0.0)
            {
                updates[l][n][i] = Math.Min(updates[l][n][i] * Increase, MaxUpdate);
            }
            else if (change < 0.0)
            {
                updates[l][n][i] = Math.Max(updates[l][n][i] * Decrease, MinUpdate);
                previous[l][n][i] = 0.0;
                return 0.0;
            }
            previous[l][n][i] = g;
            return -Math.Sign(g) * updates[l][n][i];
        }
    }
}
