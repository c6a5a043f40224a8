/*
 * Produces seeded 2D noise clamped to 0..1. PerlinNoise_2D sums octaves of InterpolatedNoise,
 * which cosine-blends four SmoothNoise values, each a weighted 3x3 average of the integer hash
 * Noise. Everything is static and stateless.
 */
using System;

namespace Fenvarex.BM.IdeCore {
	public class PerlinNoise {
		public static double Generate2D(float x, float y, double frequency, double persistence, int octave, int rand_seed) {
			return PerlinNoise_2D(x, y, frequency, persistence, octave, rand_seed);
		}
		/// <summary>
		/// The first octave is already scaled by persistence; for example persistence 0.5 and
		/// octave 3 weight the layers 0.5, 0.25 and 0.125. An octave of 0 skips the loop and
		/// returns 0.5.
		/// </summary>
		private static double PerlinNoise_2D(float x, float y, double frequency, double persistence, int octave, int rand_seed) {
			double total = 0.0;
			double amplitude = persistence;
			for(int i = 0; i != octave; i ++) {
				total += InterpolatedNoise((float)(x * frequency), (float)(y * frequency), rand_seed) * amplitude;
				frequency *= 2.0;
				amplitude *= persistence;
			}
			total += 0.5;
			total = System.Math.Max(total, 0.0);
			total = System.Math.Min(total, 1.0);
			return total;
		}
		/// <summary>
		/// Wrapping int hash; the 31-bit mask keeps m nonnegative, so the result lies in (-1, 1].
		/// </summary>
		private static double Noise(int x, int y, int rand_seed) {
			int n = x + y * 57 * (rand_seed + 1) + rand_seed;
			n = (n << 13) ^ n;
			int m = (n * (n * n * 15731 + 789221) + 1376312589) & 0x7fffffff;
			return 1.0 - m / 1073741824.0;
		}
		private static double SmoothNoise(float x, float y, int rand_seed) {
			int ix = (int)x;
			int iy = (int)y;
			// The weights 4×1/16 + 4×1/8 + 1/4 sum to 1, so the Noise range is kept.
			double corners = (Noise(ix - 1, iy - 1, rand_seed) + Noise(ix + 1, iy - 1, rand_seed) + Noise(ix - 1, iy + 1, rand_seed) + Noise(ix + 1, iy + 1, rand_seed)) / 16.0;
			double sides = (Noise(ix - 1, iy, rand_seed) + Noise(ix + 1, iy, rand_seed) + Noise(ix, iy - 1, rand_seed) + Noise(ix, iy + 1, rand_seed)) / 8.0;
			double center = Noise(ix, iy, rand_seed) / 4.0;
			return corners + sides + center;
		}
		/// <summary>
		/// x = 0 gives a, x = 1 gives b, and x = 0.5 gives their mean.
		/// </summary>
		private static double Interpolate(double a, double b, double x) {
			double ft = x * 3.1415927;
			double f = (1.0 - System.Math.Cos(ft)) * 0.5;
			return a * (1.0 - f) + b * f;
		}
		private static double InterpolatedNoise(float x, float y, int rand_seed) {
			// The casts truncate toward zero, so x = 2.75 gives integer_x 2 and fractional_x 0.75.
			int integer_x = (int)x;
			int integer_y = (int)y;
			float fractional_x = x - integer_x;
			float fractional_y = y - integer_y;
			double v1 = SmoothNoise(integer_x, integer_y, rand_seed);
			double v2 = SmoothNoise(integer_x + 1, integer_y, rand_seed);
			double v3 = SmoothNoise(integer_x, integer_y + 1, rand_seed);
			double v4 = SmoothNoise(integer_x + 1, integer_y + 1, rand_seed);
			double i1 = Interpolate(v1, v2, fractional_x);
			double i2 = Interpolate(v3, v4, fractional_x);
			return Interpolate(i1, i2, fractional_y);
		}
	};
}
