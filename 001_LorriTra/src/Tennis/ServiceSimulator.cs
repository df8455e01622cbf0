using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Static two-stage serve draw: first ace, double fault or normal serve; then, only for a
	/// normal serve, whether it lands as a first or a second serve.
	/// </summary>
	public static class ServiceSimulator
	{
		/// <summary>
		/// Simulates a service for a given point.
		/// Given a description of the service specific properties and players with their contexts, this function will decide the outcome of the service.
		/// </summary>
		/// <returns>Status of the service after being simulated, 1st or 2nd serve or result of the serve through and ace or a double fault</returns>
		public static ServiceResult SimulateServe(
			List<PlayerProfile> players,
			List<PlayerContext> playerContexts,
			List<HashSet<string>> playerTags,
			ServeSimulationConfiguration configuration,
			NumberTable report)
		{
			if (report) { report.PushPrefix("Ace"); }

			float ace = SkillCalculationHelper.CalculateSkillWeight(configuration.serveFirstDecision.aceWeightDefinition, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE, null, null, PlayerContext.SkillWeightType.All);

			if (report) { report.PopPrefix(); report.PushPrefix("DoubleFault"); }

			float doubleFault = SkillCalculationHelper.CalculateSkillWeight(configuration.serveFirstDecision.doubleFaultWeightDefinition, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE, null, null, PlayerContext.SkillWeightType.All);

			if (report) { report.PopPrefix(); report.PushPrefix("Normal"); }

			float normalServe = SkillCalculationHelper.CalculateSkillWeight(configuration.serveFirstDecision.normalServeWeightDefinition, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE, null, null, PlayerContext.SkillWeightType.All);

			if (report) { report.PopPrefix(); }

			// The array order fixes the meaning of the index: 0 is an ace, 1 a double fault, 2 a
			// normal serve.
			int outcome = Helpers.RandomIn(new float[] { ace, doubleFault, normalServe });

			switch (outcome)
			{
				case 0:
					{
						return ServiceResult.Ace;
					}

				case 1:
					{
						return ServiceResult.DoubleFault;
					}

				// Any index other than 0 or 1 is treated as a normal serve and moves on to the
				// second draw.
				default:
					{
						if (report) { report.PushPrefix("FirstServe"); }

						float firstServe = SkillCalculationHelper.CalculateSkillWeight(configuration.serveSecondDecision._1stServeWeightDefinition, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE, null, null, PlayerContext.SkillWeightType.All);

						if (report) { report.PopPrefix(); report.PushPrefix("SecondServe"); }

						float secondServe = SkillCalculationHelper.CalculateSkillWeight(configuration.serveSecondDecision._2ndServeWeightDefinition, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE, null, null, PlayerContext.SkillWeightType.All);

						if (report) { report.PopPrefix(); }

						outcome = Helpers.RandomIn(new float[] { firstServe, secondServe });

						if (outcome == 0)
						{
							return ServiceResult.FirstService;
						}

						return ServiceResult.SecondService;
					}
			}
		}
	}
}
