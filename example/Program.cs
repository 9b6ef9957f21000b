// The start: one race on Road 1. The one argument is the RPM at which the gear is shifted.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		float cambio = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 7.85f;
		Console.WriteLine("Road 1, shifting gear at " + cambio.ToString(CultureInfo.InvariantCulture) + " RPM");
		Carrera.Armar();
		Carrera.Correr(cambio, Console.WriteLine);
		Console.WriteLine("Results:");
		foreach (var etiqueta in Carrera.Panel()) Console.WriteLine("  " + etiqueta);
	}
}
