/*
 * Owns the information, manual and skill list components on the same object, sets their manager
 * references and loads them in order. infoUIType records which screen is open. Escape steps back
 * one level: from the manual or skill list to the popup, and from the popup to nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class InformationUIManager : MonoBehaviour
{	
	public InformationUI informationUI;	
	public ManualUI manualUI;
	public SkillListUI skillListUI;

	public InfoUIType infoUIType;
	
	public bool initToggle;
	
	public bool loadOK;
	
	public void LoadUI()
	{
		informationUI = this.transform.GetComponent<InformationUI>();
		informationUI.manager = this;
		
		manualUI = this.transform.GetComponent<ManualUI>();
		manualUI.manager = this;
		
		skillListUI = this.transform.GetComponent<SkillListUI>();
		skillListUI.manager = this;
		
		// These components are disabled before initToggle becomes true, so InformationUI's
		// OnDisable returns early instead of hiding panels that have not been created yet.
		informationUI.enabled = false;
		manualUI.enabled = false;
		skillListUI.enabled = false;
		
		initToggle = true;
		
		informationUI.LoadUI();
		manualUI.LoadUI();
		skillListUI.LoadUI();
		
		loadOK = true;			
	}
	
	public void Update()
	{	
		if(!initToggle && loadOK && informationUI.initToggle && skillListUI.initToggle && manualUI.initToggle)
		{
			initToggle = true;
		}
		
		if(Input.GetKeyUp (KeyCode.Escape))
		{			
			switch(infoUIType)
			{
			case InfoUIType.Info:
				infoUIType = InfoUIType.None;
				informationUI.enabled = false;
				break;
			case InfoUIType.Manual:
				infoUIType = InfoUIType.Info;
				manualUI.enabled = false;
				TouchRect.SetCurrentModal(SettingModalList.OPTION);
				break;
			case InfoUIType.Skill:
				infoUIType = InfoUIType.Info;
				skillListUI.enabled = false;	
				TouchRect.SetCurrentModal(SettingModalList.OPTION);
				break;
			}
		}
	}
}
