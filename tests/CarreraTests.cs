using UnityEngine;
using Xunit;

public class CarreraTests : Escena
{
	[Fact]
	public void ShiftingAtTheOptimumRpmWinsTheRaceAndShiftingAtFiveLosesIt()
	{
		Carrera.Armar();
		Carrera.Correr(7.85f, _ => { });
		Assert.Equal(new[] { 1, 155, 100, 150 }, new[] { vidasYpuntos.nivel, vidasYpuntos.puntos, vidasYpuntos.premio, PlayerPrefs.GetInt("dinero") });
		Assert.Contains("Won score............. 155.00", Carrera.Panel());

		PlayerLoop.Reset();
		vidasYpuntos.nivel = 0;
		Carrera.Armar();
		Carrera.Correr(5, _ => { });
		Assert.True(Carrera.rival.transform.position.z >= Carrera.Meta && Carrera.jugador.transform.position.z < Carrera.Meta);
		Assert.Equal(new[] { 0, 0 }, new[] { vidasYpuntos.nivel, vidasYpuntos.premio });
		Assert.Contains("Rewind.............. 0.00", Carrera.Panel());
	}
}
