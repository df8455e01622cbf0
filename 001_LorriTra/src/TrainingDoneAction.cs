/*
 * A TimeSpan value view that does nothing on update; DoAction dispatches a router request to the
 * configured destination URL.
 */
using LorriTra;
using LorriTra.UI;
using LorriTra._Router;
using System;
using UnityEngine;

public class TrainingDoneAction : ValueViewBase<TimeSpan>
{
	// Properties
	[SerializeField]
	string m_DestinationURL = "$#up";

	// Methods
	public override void DoPerformUpdate()
	{
	}

	public void DoAction()
	{
		Request req = new Request(m_DestinationURL);
		Router.DispatchTo(req, true);
	}
}
