/*
 * Builds training data that links walking or running velocity from GPS tracks to terrain read from
 * a height grid and classified map-feature rasters, then turns it into neural-network input and
 * output matrices. The main TrainingSet constructor loads the grids once. For each GPX file it
 * trims and optionally thins the track, derives velocity, height change per distance and terrain
 * slope per point, and keeps the points that pass passability and range checks as TrainingInstance
 * values. CreateInputVector encodes one instance's map classes and two numbers as a vector.
 * TrainingSet.GetInput and KeyFeatureTestSet.GetInput both go through it, so both produce the same
 * layout. Filter and Analyze work on the finished list. Sets are stored as XML, and network
 * committees are stored with BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Xml.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using NiceHistogram;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using Grid;
using Tracking;
using AForge.Neuro;
using AForge.Neuro.Learning;

namespace GPSLearning
{
	/// <summary>
	/// AForge activation network that also carries the input-encoding settings and an output scale
	/// factor. These fields are not read inside the class; they are stored and serialized together
	/// with the network.
	/// </summary>
	[Serializable]
	public class VeloActivationNetwork : ActivationNetwork
	{
		public bool NormalizeInputVector = false;
		public double OutputScaleFactor = 0;
		public InputVectorType InputVectorType = InputVectorType.OneInputPerFeature;

		public VeloActivationNetwork(IActivationFunction function, int inputsCount, params int[] neuronsCount)
			: base(function, inputsCount, neuronsCount)
		{ }
	}



	[Serializable]
	public class TrainingSet : ISerializable
	{
		public List<TrainingInstance> TrainingData;

		public const int NofForestClasses = 6;
		public const int NofWaterClasses = 2;
		public const int NofUndergrowthClasses = 2;
		public const int NofPathsClasses = 5;
		public const int NofGroundClasses = 2;
		/// <summary>
		/// 6 + 2 + 2 + 5 + 2 = 17 slots. A per-feature input vector therefore has 20 entries and a
		/// per-group vector has 4 + 3 = 7.
		/// </summary>
		public const int NofMapFeatures = NofForestClasses + NofWaterClasses + NofUndergrowthClasses + NofPathsClasses + NofGroundClasses;
		public const int NofMapFeatureGroups = 4;


		/// <summary>
		/// Each GPX track must keep more than removeAtStart + removeAtEnd points, or one of the
		/// RemoveRange calls throws. gpsUpdateInterval is compared with gaps measured in seconds.
		/// </summary>
		public TrainingSet(string heightFile, string forestFile, string waterFile, string undergrowthFile, string pathsFile, string groundFile, string passableFile, IEnumerable<string> gpxFiles, int removeAtStart, int removeAtEnd, int gpsUpdateInterval, DegradeMethod degradeMethod)
		{
			TrainingData = new List<TrainingInstance>();

			// load a grid for height
			DoubleGrid heightGrid = DoubleGrid.FromAsciiFile(heightFile, 0, 0.01, typeof(int));

			// load a feature map file (classified map features)
			FeatureMap featureMap = new FeatureMap(forestFile, waterFile, undergrowthFile, pathsFile, groundFile, passableFile);

			// for all input GPX files ...
			foreach (string filename in gpxFiles)
			{
				Debug.WriteLine("Reading GPX file: " + filename);

				// ... read trackpoints
				List<TrackPoint> trackpoints = (List<TrackPoint>)GpxIO.ReadData(filename);

				// cut the start/end of the track, e.g. trackpoints standing
				// at the parking/the skiing hut
				trackpoints.RemoveRange(0, removeAtStart);
				// The start has already been removed, so Count is the shortened length here. If
				// fewer than removeAtEnd points remain, this call throws.
				trackpoints.RemoveRange(trackpoints.Count - removeAtEnd, removeAtEnd);

				// assign a height to each track point, according to the height map
				Track.AssignHeight(trackpoints, heightGrid);

				// get the trackpoints list, either complete or degraded
				List<List<TrackPoint>> listOfTrackpointLists = new List<List<TrackPoint>>();
				if (degradeMethod != DegradeMethod.None)
				{
					// Simple builds one thinned copy and Advanced builds seven. Each copy keeps
					// every 7th point, shifted by offset j.
					int numberOfDegradingIterations = degradeMethod == DegradeMethod.Simple ? 1 : 7;
					for (int j = 0; j < numberOfDegradingIterations; j++)
					{
						Debug.WriteLine("NEWLIST");
						Debug.WriteLine("");
						List<TrackPoint> newList = new List<TrackPoint>();
						for (int k = 0; k < trackpoints.Count; k++)
						{
							// Example with 20 points and j = 2: indices 2, 9 and 16 are kept.
							// Seven offsets from 0 to 6 together cover every point exactly once.
							// The bound check drops the cases that run past the end, such as k =
							// 14 with j = 6.
							if (k % 7 == 0)
							{
								if (k + j < trackpoints.Count)
								{
									newList.Add(trackpoints[k + j]);
									Debug.WriteLine("Added " + (k + j));
								}
							}
						}
						listOfTrackpointLists.Add(newList);
					}
				}
				else
				{
					// Without degrading, the trimmed list itself is used and no copy is made.
					listOfTrackpointLists.Add(trackpoints);
				}

				// for all lists of gps trackpoints (e.g. original + N degraded)...
				foreach (List<TrackPoint> selectedTrackpoints in listOfTrackpointLists)
				{
					// ... for all trackpoints starting at the second one ...
					for (int j = 1; j < selectedTrackpoints.Count; j++)
					{
						// ... compute the velocity between the trackpoint and its predecessor
						TrackPoint currentTrackPoint = selectedTrackpoints[j];
						TrackPoint previousTrackPoint = selectedTrackpoints[j - 1];
						double distance = Math.Sqrt(Math.Pow(currentTrackPoint.X - previousTrackPoint.X, 2) + Math.Pow(currentTrackPoint.Y - previousTrackPoint.Y, 2));
						TimeSpan timespan = currentTrackPoint.Time - previousTrackPoint.Time;
						// Velo is set before the gap check, so points that are then skipped still
						// get a value. A zero time difference gives an infinite velocity, or NaN
						// when the distance is also 0, and the range check below rejects both.
						currentTrackPoint.Velo = distance / timespan.TotalSeconds;
						// Only undegraded tracks are checked for gaps, because thinned lists have
						// roughly seven update intervals between points by design. With an
						// interval of 1, any gap longer than 1.01 s is skipped.
						if (timespan.TotalSeconds > gpsUpdateInterval + 0.01 && degradeMethod == DegradeMethod.None)
						{
							// ignore gaps in the recording of the original track
							continue;
						}

						// ... compute the climb (vertical distance change) and the slope at the position
						double climb = currentTrackPoint.H - previousTrackPoint.H;
						// This is height change per horizontal distance. Two points at the same
						// position give ±Infinity or NaN, which the range check below rejects.
						double slope = climb / distance;
						double slopeCurrent = Math.Sqrt(heightGrid.Slope2(currentTrackPoint.X, currentTrackPoint.Y));
						double slopePrevious = Math.Sqrt(heightGrid.Slope2(previousTrackPoint.X, previousTrackPoint.Y));
						// This is terrain steepness taken from the grid, averaged over both ends
						// of the step. It is independent of the direction the track moved.
						double averageSlope = (slopeCurrent + slopePrevious) / 2;

						// ... get the classified map features of the trackpoint position ...
						MapPointFeatures mapPointFeats = featureMap.GetMapPoint(currentTrackPoint.X, currentTrackPoint.Y);
						ClassifiedMapPointFeatures ClassifiedMapFeatures = new ClassifiedMapPointFeatures(mapPointFeats);
						// The comparison is with the most recently stored instance. That instance
						// may come from an earlier list or track, or from a point several
						// positions back when points in between were skipped.
						bool mapFeaturesChanged = TrainingData.Count == 0 || j == 0 ? false : !ClassifiedMapFeatures.Equals(TrainingData[TrainingData.Count - 1].ClassifiedMapFeatures);

						// ... use only if it is a useful trackpoint
						if (ClassifiedMapFeatures.Passable == Passable.Not || ClassifiedMapFeatures.Passable == Passable.Yes && ClassifiedMapFeatures.Paths == Grid.Paths.Not)
						{
							// ignore non-passable places
							continue;
						}
						// Accepted ranges: velocity 0 to 10, height change per distance −9999 to
						// 9999, average slope 0 to 9999. NaN in any of them rejects the point.
						if (double.IsNaN(currentTrackPoint.Velo) || currentTrackPoint.Velo < 0 || currentTrackPoint.Velo > 10
							|| double.IsNaN(slope) || slope < -9999 || slope > 9999
							|| double.IsNaN(averageSlope) || averageSlope < 0 || averageSlope > 9999)
						{
							// ignore instances with wrong values
							continue;
						}
						// The per-distance height change goes into the instance's Climb field, and
						// the grid-averaged steepness goes into its Slope field.
						TrainingData.Add(new TrainingInstance(currentTrackPoint.X, currentTrackPoint.Y, slope, averageSlope, ClassifiedMapFeatures, currentTrackPoint.Velo, mapFeaturesChanged));
					}
				}
			}
		}

		/// <summary>
		/// Stores the caller's list by reference, so later Filter calls change that same list.
		/// </summary>
		public TrainingSet(List<TrainingInstance> trainingData)
		{
			this.TrainingData = trainingData;
		}

		/// <summary>
		/// XmlSerializer needs this parameterless constructor. It leaves TrainingData null until
		/// the serializer fills it.
		/// </summary>
		public TrainingSet()
		{ }

		/// <summary>
		/// Builds one row per instance in list order, so row i lines up with row i of GetOutput.
		/// </summary>
		public double[][] GetInput(InputVectorType inputVectorType, bool normalizeInputVector)
		{
			double[][] inputMatrix = new double[TrainingData.Count][];
			for (int i = 0; i < TrainingData.Count; i++)
			{
				ClassifiedMapPointFeatures cmf = TrainingData[i].ClassifiedMapFeatures;
				double climb = TrainingData[i].Climb;
				double slope = TrainingData[i].Slope;
				inputMatrix[i] = CreateInputVector(cmf, climb, slope, inputVectorType, normalizeInputVector);
			}
			return inputMatrix;
		}

		/// <summary>
		/// Per-feature layout, 20 entries: forest one-hot at 0–5, water at 6–7, undergrowth at 8–9,
		/// paths at 10–14, climb at 15, slope at 16 and −1 at 17. Indices 18 and 19 are never
		/// written and stay 0. Forest values without a case (Some, Other, Wooded),
		/// Undergrowth.Undefinable and Paths.Not leave their group's slots all 0.
		/// </summary>
		public static double[] CreateInputVector(ClassifiedMapPointFeatures cmf, double climb, double slope, InputVectorType vectorType, bool normalized)
		{
			double[] inputArray;

			switch (vectorType)
			{
				case InputVectorType.OneInputPerFeature:
					inputArray = new double[NofMapFeatures + 3];
					for (int j = 0; j < NofMapFeatures; j++)
						inputArray[j] = 0;
					switch (cmf.Forest)
					{
						case Forest.Not:
							inputArray[0] = 1;
							break;
						case Forest.None:
							inputArray[1] = 1;
							break;
						case Forest.Few:
							inputArray[2] = 1;
							break;
						case Forest.Lots:
							inputArray[3] = 1;
							break;
						case Forest.Trees:
							inputArray[4] = 1;
							break;
						case Forest.Rocky:
						case Forest.UnderRocks:
							inputArray[5] = 1;
							break;
					}
					switch (cmf.Water)
					{
						case Water.Not:
							inputArray[NofForestClasses] = 1;
							break;
						case Water.Narrow:
						case Water.Wide:
							inputArray[NofForestClasses + 1] = 1;
							break;
					}
					switch (cmf.Undergrowth)
					{
						case Undergrowth.Not:
							inputArray[NofForestClasses + NofWaterClasses] = 1;
							break;
						case Undergrowth.Yes:
							inputArray[NofForestClasses + NofWaterClasses + 1] = 1;
							break;
					}
					switch (cmf.Paths)
					{
						case Grid.Paths.Noninteresting:
							inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses] = 1;
							break;
						case Grid.Paths.Tiny:
							inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + 1] = 1;
							break;
						case Grid.Paths.Big:
							inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + 2] = 1;
							break;
						case Grid.Paths.Main:
							inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + 3] = 1;
							break;
						case Grid.Paths.Ground:
						case Grid.Paths.Houses:
							inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + 4] = 1;
							break;
					}
					inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + NofPathsClasses] = climb;
					inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + NofPathsClasses + 1] = slope;
					// A constant −1 entry follows the two numeric inputs in both layouts.
					inputArray[NofForestClasses + NofWaterClasses + NofUndergrowthClasses + NofPathsClasses + 2] = -1;
					break;

				// Per-group layout, 7 entries: one level per map group in steps of 1/6 between 0
				// and 1, then climb, slope and −1. Example: Few forest, no water, undergrowth,
				// Main path, climb 0.1 and slope 0.2 give [1/3, 0, 0.5, 2/3, 0.1, 0.2, −1].
				// Unlisted forest values leave 0, the same as Forest.Not.
				case InputVectorType.OneInputPerGroup:
				default:

					inputArray = new double[NofMapFeatureGroups + 3];
					int counter = 0;
					switch (cmf.Forest)
					{
						case Forest.Not:
							inputArray[counter] = 0;
							break;
						case Forest.None:
							inputArray[counter] = 1.0 / 6;
							break;
						case Forest.Few:
							inputArray[counter] = 1.0 / 3;
							break;
						case Forest.Some:
						case Forest.Other:
						case Forest.Wooded:
							inputArray[counter] = 1.0 / 2;
							break;
						case Forest.Lots:
							inputArray[counter] = 2.0 / 3;
							break;
						case Forest.Trees:
							inputArray[counter] = 5.0 / 6;
							break;
						case Forest.Rocky:
						case Forest.UnderRocks:
							inputArray[counter] = 1;
							break;
					}
					counter++;
					switch (cmf.Water)
					{
						case Water.Not:
							inputArray[counter] = 0;
							break;
						case Water.Narrow:
						case Water.Wide:
							inputArray[counter] = 1.0 / 2;
							break;
						// Any water class other than the three listed maps to the top level, 1.
						default:
							inputArray[counter] = 1;
							break;
					}
					counter++;
					switch (cmf.Undergrowth)
					{
						case Undergrowth.Not:
							inputArray[counter] = 0;
							break;
						case Undergrowth.Yes:
							inputArray[counter] = 1.0 / 2;
							break;
						case Undergrowth.Undefinable:
							inputArray[counter] = 1;
							break;
					}
					counter++;
					switch (cmf.Paths)
					{
						case Grid.Paths.Not:
							inputArray[counter] = 0;
							break;
						case Grid.Paths.Noninteresting:
							inputArray[counter] = 1.0 / 6;
							break;
						case Grid.Paths.Tiny:
							inputArray[counter] = 1.0 / 3;
							break;
						case Grid.Paths.Big:
							inputArray[counter] = 1.0 / 2;
							break;
						case Grid.Paths.Main:
							inputArray[counter] = 2.0 / 3;
							break;
						case Grid.Paths.Ground:
							inputArray[counter] = 5.0 / 6;
							break;
						case Grid.Paths.Houses:
							inputArray[counter] = 1;
							break;
					}
					counter++;
					inputArray[counter] = climb;
					counter++;
					inputArray[counter] = slope;
					counter++;
					inputArray[counter] = -1;
					break;
			}

			// Because of the −1 entry the length is at least 1, so the division never divides by
			// zero. Example: entries 0.5 and −1 with the rest 0 give length ≈1.118, which scales
			// them to 0.447 and −0.894. A NaN input makes every entry NaN.
			if (normalized)
			{
				// normalize the inputs, i.e. the complete vector should have length one
				double sqrsum = 0;
				foreach (double t in inputArray)
				{
					sqrsum += t * t;
				}
				double length = Math.Sqrt(sqrsum);
				for (int j = 0; j < inputArray.Length; j++)
				{
					inputArray[j] /= length;
				}
			}

			return inputArray;
		}

		/// <summary>
		/// Returns a one-column matrix of velocity / maxVelo. Example: 3 m/s with maxVelo 6 gives
		/// 0.5. A maxVelo of 0 yields Infinity or NaN.
		/// </summary>
		public double[][] GetOutput(double maxVelo)
		{
			double[][] outputMatrix = new double[TrainingData.Count][];
			for (int i = 0; i < TrainingData.Count; i++)
				outputMatrix[i] = new double[1] { TrainingData[i].Velocity };

			// normalize the output
			foreach (double[] t in outputMatrix)
			{
				t[0] /= maxVelo;
			}
			return outputMatrix;
		}

		/// <summary>
		/// Computes everything in one pass over TrainingData. maxVelo and maxSlope start at 0, so
		/// they report 0 when every value is lower. For an empty set the minima stay at 9999,
		/// maxClimb stays at −9999, and the averages become NaN.
		/// </summary>
		public void Analyze(out int nofInstances, out double maxVelo, out double minVelo, out double avgVelo, out double stdDevVelo,
			out double maxClimb, out double minClimb, out double maxSlope, out double minSlope, out double flatPathSpeed, out int nofFlatPathPoints)
		{
			// initialize the maximum/minimal values
			maxVelo = 0;
			minVelo = 9999;
			maxClimb = -9999;
			minClimb = 9999;
			maxSlope = 0;
			minSlope = 9999;

			// initialize other variables
			nofInstances = TrainingData.Count;
			nofFlatPathPoints = 0;
			flatPathSpeed = 0;

			// maintain a list of velocities for others calculations below
			List<double> velocities = new List<double>();

			// investigate all training instances
			for (int i = 0; i < nofInstances; i++)
			{
				// get the current values to check and maintain them for later calculations
				double velocity = TrainingData[i].Velocity;
				velocities.Add(velocity);
				if (velocity > maxVelo) maxVelo = velocity;
				if (velocity < minVelo) minVelo = velocity;

				double climb = TrainingData[i].Climb;
				if (climb > maxClimb) maxClimb = climb;
				if (climb < minClimb) minClimb = climb;

				double slope = TrainingData[i].Slope;
				if (slope > maxSlope) maxSlope = slope;
				if (slope < minSlope) minSlope = slope;

				// also get some special data for additional analysis on flat roads
				if ((TrainingData[i].ClassifiedMapFeatures.Paths == Grid.Paths.Houses || TrainingData[i].ClassifiedMapFeatures.Paths == Grid.Paths.Ground)
					&& TrainingData[i].Climb < 0.02 && TrainingData[i].Climb > -0.02)
				{
					nofFlatPathPoints++;
					flatPathSpeed += TrainingData[i].Velocity;
				}
			}

			// normalize the considered velocities
			flatPathSpeed /= nofFlatPathPoints;

			// compute derived values from the input data
			avgVelo = Utilities.Average(velocities);
			stdDevVelo = Utilities.StandardDeviation(velocities);
		}

		/// <summary>
		/// Works in two stages. First it can drop every instance flagged MapFeaturesChanged,
		/// walking backwards so the remaining indices stay valid. Then it walks backwards from the
		/// second-to-last instance, trimming on-path instances next to off-path ones.
		/// </summary>
		public void Filter(int trailingPathPoints, bool removeFirstAfterMapFeatureChange)
		{
			if (removeFirstAfterMapFeatureChange)
			{
				// this means that each training instance within the NeuralNetwork 
				// where map features have changed are deleted

				for (int i = TrainingData.Count - 1; i >= 0; i--)
				{
					if (TrainingData[i].MapFeaturesChanged)
					{
						TrainingData.RemoveAt(i);
					}
				}
			}


			int nofConsecutiveOnPaths = 0;
			// Example with trailingPathPoints 2 and the list [off, on, off]. At i = 1 the counter
			// becomes 1. At i = 0 the later instance is on a path and the current one is not, so
			// index 1 is removed and the list becomes [off, off].
			for (int i = TrainingData.Count - 2; i >= 0; i--)
			{
				ClassifiedMapPointFeatures cmf1 = TrainingData[i + 1].ClassifiedMapFeatures;
				ClassifiedMapPointFeatures cmf2 = TrainingData[i].ClassifiedMapFeatures;
				bool prevEqualsOnPath = cmf1.Paths != Grid.Paths.Not;
				bool currentEqualsOnPath = cmf2.Paths != Grid.Paths.Not;

				// in this case, the trailing pathpoints are deleted
				if (currentEqualsOnPath)
				{
					nofConsecutiveOnPaths++;
					// The counter is reset only at an on-path to off-path boundary. It keeps
					// rising past the threshold, so between resets at most one range of
					// trailingPathPoints instances starting at i is removed. A value of 0 or less
					// never matches.
					if (nofConsecutiveOnPaths == trailingPathPoints)
						TrainingData.RemoveRange(i, trailingPathPoints);
				}

				// in this case, the following points on the path are deleted
				if (prevEqualsOnPath && !currentEqualsOnPath)
				{
					nofConsecutiveOnPaths = 0;
					// Removes at most trailingPathPoints on-path instances directly after i, and
					// never goes past the end of the list. Each removal shifts the next candidate
					// into position i + 1, and the loop stops at the first off-path instance.
					int max = Math.Min(trailingPathPoints, TrainingData.Count - 1 - i);
					for (int j = 0; j < max; j++)
					{
						ClassifiedMapPointFeatures newCmf = TrainingData[i + 1].ClassifiedMapFeatures;
						if (newCmf.Paths != Grid.Paths.Not)
							TrainingData.RemoveAt(i + 1);
						else
							break;
					}
				}
			}
		}


		/// <summary>
		/// BinaryFormatter uses this constructor and GetObjectData, for example in the round trip
		/// of ObjectCopier.Clone. The key "TrainingData" must match in both. XmlSerializer ignores
		/// them and writes the public field.
		/// </summary>
		public TrainingSet(SerializationInfo info, StreamingContext context)
		{
			TrainingData = (List<TrainingInstance>)info.GetValue("TrainingData", typeof(List<TrainingInstance>));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("TrainingData", TrainingData);
		}
	}

	/// <summary>
	/// A value type: lists hold copies, so changing an instance taken from a list does not change
	/// the stored one. Equality is field by field.
	/// </summary>
	[Serializable]
	public struct TrainingInstance : ISerializable
	{
		public double X;
		public double Y;
		/// <summary>
		/// When built by the TrainingSet constructor, Climb holds height change per distance and
		/// Slope holds the grid-averaged steepness.
		/// </summary>
		public double Climb;
		public double Slope;

		public ClassifiedMapPointFeatures ClassifiedMapFeatures;

		public double Velocity;

		/// <summary>
		/// True when the classified features differ from those of the instance stored just before
		/// it. Filter can drop these.
		/// </summary>
		public bool MapFeaturesChanged;


		public TrainingInstance(double x, double y, double climb, double slope, ClassifiedMapPointFeatures cmf, double velo, bool mapFeaturesChanged)
		{
			this.X = x;
			this.Y = y;
			this.Climb = climb;
			this.Slope = slope;
			this.ClassifiedMapFeatures = cmf;
			this.Velocity = velo;
			this.MapFeaturesChanged = mapFeaturesChanged;
		}

		/// <summary>
		/// For queries that have no position or measured velocity. X, Y and Velocity are 0, and
		/// MapFeaturesChanged is false.
		/// </summary>
		public TrainingInstance(double climb, double slope, ClassifiedMapPointFeatures cmf)
		{
			this.X = 0;
			this.Y = 0;
			this.Climb = climb;
			this.Slope = slope;
			this.ClassifiedMapFeatures = cmf;
			this.Velocity = 0;
			this.MapFeaturesChanged = false;
		}

		/// <summary>
		/// The keys must match the names written by GetObjectData below. A missing key makes
		/// GetValue throw.
		/// </summary>
		public TrainingInstance(SerializationInfo info, StreamingContext context)
		{
			this.X = (double)info.GetValue("X", typeof(Double));
			this.Y = (double)info.GetValue("Y", typeof(Double));
			this.Climb = (double)info.GetValue("Climb", typeof(Double));
			this.Slope = (double)info.GetValue("Slope", typeof(Double));
			this.ClassifiedMapFeatures = (ClassifiedMapPointFeatures)info.GetValue("ClassifiedMapFeatures", typeof(ClassifiedMapPointFeatures));
			this.Velocity = (double)info.GetValue("Velocity", typeof(Double));
			this.MapFeaturesChanged = (bool)info.GetValue("MapFeaturesChanged", typeof(Boolean));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("X", X);
			info.AddValue("Y", Y);
			info.AddValue("Climb", Climb);
			info.AddValue("Slope", Slope);
			info.AddValue("ClassifiedMapFeatures", this.ClassifiedMapFeatures);
			info.AddValue("Velocity", Velocity);
			info.AddValue("MapFeaturesChanged", this.MapFeaturesChanged);
		}

		public override string ToString()
		{
			// N2 formats with the current culture, so the decimal separator depends on the
			// machine's locale.
			return ClassifiedMapFeatures.Forest.ToString() + ", "
			+ ClassifiedMapFeatures.Water.ToString() + ", "
			+ ClassifiedMapFeatures.Undergrowth.ToString() + ", "
			+ ClassifiedMapFeatures.Paths.ToString() + ", "
			+ Climb.ToString("N2") + ", "
			+ Slope.ToString("N2");
		}
	}


	/// <summary>
	/// A list of instances encoded exactly like TrainingSet rows through CreateInputVector.
	/// GetInput does not read Velocity.
	/// </summary>
	[Serializable]
	public class KeyFeatureTestSet : ISerializable
	{
		public List<TrainingInstance> Tests;

		/// <summary>
		/// The public parameterless constructor is also what XmlSerializer calls when loading.
		/// </summary>
		public KeyFeatureTestSet()
		{
			this.Tests = new List<TrainingInstance>();
		}

		public void Add(TrainingInstance testInstance)
		{
			Tests.Add(testInstance);
		}

		public void Remove(TrainingInstance testInstance)
		{
			// Removes only the first stored instance whose fields all equal the argument's fields.
			Tests.Remove(testInstance);
		}

		public void Clear()
		{
			Tests.Clear();
		}

		public KeyFeatureTestSet(SerializationInfo info, StreamingContext context)
		{
			this.Tests = (List<TrainingInstance>)info.GetValue("Tests", typeof(List<TrainingInstance>));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Tests", Tests);
		}

		public double[][] GetInput(InputVectorType inputVectorType, bool normalizeInputVector)
		{
			double[][] inputMatrix = new double[Tests.Count][];
			for (int i = 0; i < Tests.Count; i++)
			{
				ClassifiedMapPointFeatures cmf = Tests[i].ClassifiedMapFeatures;
				double climb = Tests[i].Climb;
				double slope = Tests[i].Slope;
				inputMatrix[i] = TrainingSet.CreateInputVector(cmf, climb, slope, inputVectorType, normalizeInputVector);
			}
			return inputMatrix;
		}

	}

	public static class ObjectCopier
	{
		/// <summary>
		/// Makes a deep copy by a BinaryFormatter round trip. Every object reachable from source
		/// must be serializable, yet the check looks only at the static type T.
		/// </summary>
		public static T Clone<T>(T source)
		{
			if (!typeof(T).IsSerializable)
			{
				throw new ArgumentException("The type must be serializable.", "source");
			}

			// Don't serialize a null object, simply return the default for that object
			if (Object.ReferenceEquals(source, null))
			{
				return default(T);
			}

			IFormatter formatter = new BinaryFormatter();
			Stream stream = new MemoryStream();
			using (stream)
			{
				formatter.Serialize(stream, source);
				// The stream must be rewound, because after Serialize its position is at the end
				// and Deserialize would find no data.
				stream.Seek(0, SeekOrigin.Begin);
				return (T)formatter.Deserialize(stream);
			}
		}
	}

	public static class Utilities
	{
		/// <summary>
		/// All calls share one Random. System.Random is not thread-safe, so Shuffle should be
		/// called from one thread at a time.
		/// </summary>
		private static readonly Random random = new Random();

		/// <summary>
		/// Puts the list into a new random order, in place (Fisher-Yates).
		/// </summary>
		public static void Shuffle<T>(List<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				// j ranges over 0..i inclusive, so an element may stay in place. Example: for a
				// 3-item list, i = 2 picks j from {0, 1, 2}, then i = 1 picks from {0, 1}.
				int j = random.Next(i + 1);
				T t = list[i];
				list[i] = list[j];
				list[j] = t;
			}
		}

		/// <summary>
		/// The mean of the values; NaN for an empty list.
		/// </summary>
		public static double Average(List<double> values)
		{
			return values.Sum() / values.Count;
		}

		/// <summary>
		/// The population standard deviation of the values; NaN for an empty list.
		/// </summary>
		public static double StandardDeviation(List<double> values)
		{
			double average = Average(values);
			// Example: values 2 and 4 have mean 3 and squared deviations 1 and 1, so the result is
			// √(2/2) = 1.
			return Math.Sqrt(values.Sum(v => (v - average) * (v - average)) / values.Count);
		}
	}

	/// <summary>
	/// Stores sets as XML through XmlSerializer, which writes public fields and ignores
	/// ISerializable. StreamWriter overwrites an existing file, and StreamReader throws when the
	/// file does not exist.
	/// </summary>
	public static class TrainingSetSerializer
	{
		public static void SerializeToXml(string fileName, TrainingSet trainingSet)
		{
			Serialize(fileName, trainingSet);
		}

		public static TrainingSet DeserializeFromXml(string fileName)
		{
			return Deserialize<TrainingSet>(fileName);
		}

		public static void SerializeKeyFeatureTestSetToXml(string fileName, KeyFeatureTestSet keyFeatureTestSet)
		{
			Serialize(fileName, keyFeatureTestSet);
		}

		public static KeyFeatureTestSet DeserializeKeyFeatureTestSetFromXml(string fileName)
		{
			return Deserialize<KeyFeatureTestSet>(fileName);
		}

		private static void Serialize<T>(string fileName, T data)
		{
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				new XmlSerializer(typeof(T)).Serialize(writer, data);
			}
		}

		private static T Deserialize<T>(string fileName)
		{
			using (StreamReader reader = new StreamReader(fileName))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}
	}

	/// <summary>
	/// The networks of a k-fold training run. The committee's output is the mean of its members'
	/// outputs, and their standard deviation tells how far the members agree.
	/// </summary>
	[Serializable]
	public class VeloActivationNetworkCommittee
	{
		public List<VeloActivationNetwork> Networks = new List<VeloActivationNetwork>();
		public double OutputScaleFactor;
		public InputVectorType InputVectorType;
		public bool NormalizeInputVector;

		public VeloActivationNetworkCommittee(double outputScaleFactor, InputVectorType inputVectorType, bool normalizeInputVector)
		{
			this.OutputScaleFactor = outputScaleFactor;
			this.InputVectorType = inputVectorType;
			this.NormalizeInputVector = normalizeInputVector;
		}

		public double Compute(double[] input)
		{
			double stdDeviation;
			return Compute(input, out stdDeviation);
		}

		public double Compute(double[] input, out double stdDeviation)
		{
			// Each network's first output is used. An empty Networks list makes both the mean and
			// the deviation NaN. OutputScaleFactor is not applied here, so results stay on the
			// networks' output scale.
			List<double> outputs = Networks.Select(network => network.Compute(input)[0]).ToList();
			stdDeviation = Utilities.StandardDeviation(outputs);
			return Utilities.Average(outputs);
		}

		public void Save(string fileName)
		{
			using (Stream stream = File.Create(fileName))
			{
				new BinaryFormatter().Serialize(stream, this);
			}
		}

		/// <summary>
		/// Reads a file written by Save. A file that holds any other type fails the cast.
		/// </summary>
		public static VeloActivationNetworkCommittee Load(string fileName)
		{
			using (Stream stream = File.OpenRead(fileName))
			{
				return (VeloActivationNetworkCommittee)new BinaryFormatter().Deserialize(stream);
			}
		}
	}

	public enum InputVectorType { OneInputPerFeature, OneInputPerGroup }
	/// <summary>
	/// None keeps each track whole, Simple keeps one copy thinned to every 7th point, and Advanced
	/// keeps seven such copies with offsets 0 to 6.
	/// </summary>
	public enum DegradeMethod { None, Simple, Advanced }


	public partial class NeuralNetworkForm : Form
	{
		/// <summary>
		/// Holds the arguments of the TrainingSet constructor so the build can run later.
		/// TrainingSet stays null until CreateTrainingData has run, and that call reads every input
		/// file again.
		/// </summary>
		private class TrainingDataCreator
		{
			private readonly string _heightFile;
			private readonly string _forestFile;
			private readonly string _waterFile;
			private readonly string _undergrowthFile;
			private readonly string _pathsFile;
			private readonly string _groundFile;
			private readonly string _passableFile;
			private readonly string[] _gpxFiles;
			private readonly int _removeAtStart;
			private readonly int _removeAtEnd;
			private readonly int _gpsUpdateInterval;
			private readonly DegradeMethod _degradeMethod;

			public TrainingSet TrainingSet { get; private set; }

			public TrainingDataCreator(
				string heightFile
				, string forestFile
				, string waterFile
				, string undergrowthFile
				, string pathsFile
				, string groundFile
				, string passableFile
				, string[] gpxFiles
				, int removeAtStart
				, int removeAtEnd
				, int gpsUpdateInterval
				, DegradeMethod degradeMethod)
			{
				_heightFile = heightFile;
				_forestFile = forestFile;
				_waterFile = waterFile;
				_undergrowthFile = undergrowthFile;
				_pathsFile = pathsFile;
				_groundFile = groundFile;
				_passableFile = passableFile;
				_gpxFiles = gpxFiles;
				_removeAtStart = removeAtStart;
				_removeAtEnd = removeAtEnd;
				_gpsUpdateInterval = gpsUpdateInterval;
				_degradeMethod = degradeMethod;
			}

			public void CreateTrainingData()
			{
				TrainingSet = new TrainingSet(
					_heightFile
					, _forestFile
					, _waterFile
					, _undergrowthFile
					, _pathsFile
					, _groundFile
					, _passableFile
					, _gpxFiles
					, _removeAtStart
					, _removeAtEnd
					, _gpsUpdateInterval
					, _degradeMethod);
			}
		}

		private enum LearningAlgorithm
		{
			BackProp,
			RProp
		}
	}
}
