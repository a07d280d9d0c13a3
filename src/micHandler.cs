/*
 * Turns touches into a highlight over one of twelve screen regions and, when a touch is released
 * over a region, shows the loading sprite and loads that region's mouthAnim scene. Update rescales
 * each touch to an 800 by 480 grid and tests it against the same twelve rectangles, in the same
 * order, for every phase. It then passes an index to showRespectiveMouthOrSelection, which clears
 * all sprites through hideAll before enabling one. All touches are handled in order within a
 * frame, so the last call made in that frame decides which sprite stays visible.
 */
using System;
using UnityEngine;
[Serializable]
public class micHandler : MonoBehaviour
{
	/// <summary>
	/// Shown when a moving or released touch misses every region; s_1 to s_12 belong to regions 1
	/// to 12 in Update.
	/// </summary>
	public SpriteRenderer s_0;
	public SpriteRenderer s_1;
	public SpriteRenderer s_2;
	public SpriteRenderer s_3;
	public SpriteRenderer s_4;
	public SpriteRenderer s_5;
	public SpriteRenderer s_6;
	public SpriteRenderer s_7;
	public SpriteRenderer s_8;
	public SpriteRenderer s_9;
	public SpriteRenderer s_10;
	public SpriteRenderer s_11;
	public SpriteRenderer s_12;
	/// <summary>
	/// Enabled through index 13, just before a mouthAnim scene is loaded.
	/// </summary>
	public SpriteRenderer loading;
	/// <summary>
	/// 1.6666666 is 800 / 480, the same ratio as the grid Update maps touches onto.
	/// </summary>
	public virtual void Start()
	{
		Camera.main.aspect = 1.6666666F;
	}

	/// <summary>
	/// Walks every active touch each frame, then checks the Escape key.
	/// </summary>
	public virtual void Update()
	{
		int touchIndex;
		float touchX;
		float touchY;
		touchIndex = 0;
		while (touchIndex < Input.touchCount)
		{
			// Scales screen pixels to the 800 by 480 grid so the rectangles work at any
			// resolution; a touch at (700, 540) on a 1280 by 720 screen becomes (437.5, 360),
			// which is inside region 3.
			touchX = Input.GetTouch(touchIndex).position.x;
			touchX = touchX * 800 / Screen.width;
			touchY = Input.GetTouch(touchIndex).position.y;
			touchY = touchY * 480 / Screen.height;
			// Began only highlights, and a press outside every region makes no call, so the sprite
			// already showing stays. Unity measures touch y from the screen bottom, so regions 1
			// to 4 form the top row (y above about 288), 5 to 8 the middle row (192 to 294) and 9
			// to 12 the bottom row (24 to at most 176).
			if (Input.GetTouch(touchIndex).phase == TouchPhase.Began)
			{
				// All bounds are strict, so a touch exactly on an edge matches nothing. Rows can
				// overlap: (700, 290) lies in both region 4 and region 8, and the earlier test, 4,
				// wins.
				if (touchX > 26 && touchX < 184 && touchY > 302 && touchY < 464)
				{
					showRespectiveMouthOrSelection(1);
				}
				else
				{
					if (touchX > 198 && touchX < 366 && touchY < 464 && touchY > 328)
					{
						showRespectiveMouthOrSelection(2);
					}
					else
					{
						if (touchX > 416 && touchX < 560 && touchY < 464 && touchY > 322)
						{
							showRespectiveMouthOrSelection(3);
						}
						else
						{
							if (touchX > 592 && touchX < 772 && touchY < 464 && touchY > 288)
							{
								showRespectiveMouthOrSelection(4);
							}
							else
							{
								if (touchX > 26 && touchX < 166 && touchY < 294 && touchY > 192)
								{
									showRespectiveMouthOrSelection(5);
								}
								else
								{
									if (touchX > 206 && touchX < 350 && touchY < 294 && touchY > 192)
									{
										showRespectiveMouthOrSelection(6);
									}
									else
									{
										if (touchX > 408 && touchX < 564 && touchY < 294 && touchY > 192)
										{
											showRespectiveMouthOrSelection(7);
										}
										else
										{
											if (touchX > 618 && touchX < 760 && touchY < 294 && touchY > 192)
											{
												showRespectiveMouthOrSelection(8);
											}
											else
											{
												if (touchX > 26 && touchX < 196 && touchY < 176 && touchY > 24)
												{
													showRespectiveMouthOrSelection(9);
												}
												else
												{
													if (touchX > 206 && touchX < 346 && touchY < 132 && touchY > 24)
													{
														showRespectiveMouthOrSelection(10);
													}
													else
													{
														if (touchX > 412 && touchX < 564 && touchY < 132 && touchY > 24)
														{
															showRespectiveMouthOrSelection(11);
														}
														else
														{
															if (touchX > 586 && touchX < 758 && touchY < 164 && touchY > 24)
															{
																showRespectiveMouthOrSelection(12);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else if (Input.GetTouch(touchIndex).phase == TouchPhase.Ended)
			{
				// On release over a region, the loading sprite (index 13) is shown and that
				// region's scene, mouthAnim1 to mouthAnim12, is loaded by name, so each of those
				// scenes must be in the build's scene list.
				if (touchX > 26 && touchX < 184 && touchY > 302 && touchY < 464)
				{
					showRespectiveMouthOrSelection(13);
					Application.LoadLevel("mouthAnim1");
				}
				else
				{
					if (touchX > 198 && touchX < 366 && touchY < 464 && touchY > 328)
					{
						showRespectiveMouthOrSelection(13);
						Application.LoadLevel("mouthAnim2");
					}
					else
					{
						if (touchX > 416 && touchX < 560 && touchY < 464 && touchY > 322)
						{
							showRespectiveMouthOrSelection(13);
							Application.LoadLevel("mouthAnim3");
						}
						else
						{
							if (touchX > 592 && touchX < 772 && touchY < 464 && touchY > 288)
							{
								showRespectiveMouthOrSelection(13);
								Application.LoadLevel("mouthAnim4");
							}
							else
							{
								if (touchX > 26 && touchX < 166 && touchY < 294 && touchY > 192)
								{
									showRespectiveMouthOrSelection(13);
									Application.LoadLevel("mouthAnim5");
								}
								else
								{
									if (touchX > 206 && touchX < 350 && touchY < 294 && touchY > 192)
									{
										showRespectiveMouthOrSelection(13);
										Application.LoadLevel("mouthAnim6");
									}
									else
									{
										if (touchX > 408 && touchX < 564 && touchY < 294 && touchY > 192)
										{
											showRespectiveMouthOrSelection(13);
											Application.LoadLevel("mouthAnim7");
										}
										else
										{
											if (touchX > 618 && touchX < 760 && touchY < 294 && touchY > 192)
											{
												showRespectiveMouthOrSelection(13);
												Application.LoadLevel("mouthAnim8");
											}
											else
											{
												if (touchX > 26 && touchX < 196 && touchY < 176 && touchY > 24)
												{
													showRespectiveMouthOrSelection(13);
													Application.LoadLevel("mouthAnim9");
												}
												else
												{
													if (touchX > 206 && touchX < 346 && touchY < 132 && touchY > 24)
													{
														showRespectiveMouthOrSelection(13);
														Application.LoadLevel("mouthAnim10");
													}
													else
													{
														if (touchX > 412 && touchX < 564 && touchY < 132 && touchY > 24)
														{
															showRespectiveMouthOrSelection(13);
															Application.LoadLevel("mouthAnim11");
														}
														else
														{
															if (touchX > 586 && touchX < 758 && touchY < 164 && touchY > 24)
															{
																showRespectiveMouthOrSelection(13);
																Application.LoadLevel("mouthAnim12");
															}
															else
															{
																// A release outside every region, including one
																// whose press also began outside, shows s_0.
																showRespectiveMouthOrSelection(0);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else if (Input.GetTouch(touchIndex).phase == TouchPhase.Moved)
			{
				// Dragging reuses the Began rectangles so the highlight follows the finger, but
				// unlike Began it shows s_0 once the finger leaves every region.
				if (touchX > 26 && touchX < 184 && touchY > 302 && touchY < 464)
				{
					showRespectiveMouthOrSelection(1);
				}
				else
				{
					if (touchX > 198 && touchX < 366 && touchY < 464 && touchY > 328)
					{
						showRespectiveMouthOrSelection(2);
					}
					else
					{
						if (touchX > 416 && touchX < 560 && touchY < 464 && touchY > 322)
						{
							showRespectiveMouthOrSelection(3);
						}
						else
						{
							if (touchX > 592 && touchX < 772 && touchY < 464 && touchY > 288)
							{
								showRespectiveMouthOrSelection(4);
							}
							else
							{
								if (touchX > 26 && touchX < 166 && touchY < 294 && touchY > 192)
								{
									showRespectiveMouthOrSelection(5);
								}
								else
								{
									if (touchX > 206 && touchX < 350 && touchY < 294 && touchY > 192)
									{
										showRespectiveMouthOrSelection(6);
									}
									else
									{
										if (touchX > 408 && touchX < 564 && touchY < 294 && touchY > 192)
										{
											showRespectiveMouthOrSelection(7);
										}
										else
										{
											if (touchX > 618 && touchX < 760 && touchY < 294 && touchY > 192)
											{
												showRespectiveMouthOrSelection(8);
											}
											else
											{
												if (touchX > 26 && touchX < 196 && touchY < 176 && touchY > 24)
												{
													showRespectiveMouthOrSelection(9);
												}
												else
												{
													if (touchX > 206 && touchX < 346 && touchY < 132 && touchY > 24)
													{
														showRespectiveMouthOrSelection(10);
													}
													else
													{
														if (touchX > 412 && touchX < 564 && touchY < 132 && touchY > 24)
														{
															showRespectiveMouthOrSelection(11);
														}
														else
														{
															if (touchX > 586 && touchX < 758 && touchY < 164 && touchY > 24)
															{
																showRespectiveMouthOrSelection(12);
															}
															else
															{
																showRespectiveMouthOrSelection(0);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Stationary and Canceled touches reach here without any call, leaving the current
			// sprite unchanged.
			touchIndex++;
		}
		// Unity reports the Android back button as Escape, so this also quits from the back
		// button.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Leaves at most one sprite visible: hideAll disables all fourteen renderers, then 0 to 12
	/// enable s_0 to s_12 and 13 enables loading. Any other value leaves everything hidden.
	/// </summary>
	public virtual void showRespectiveMouthOrSelection(int valuee)
	{
		hideAll();
		if (valuee == 0)
		{
			s_0.enabled = true;
		}
		else if (valuee == 1)
		{
			s_1.enabled = true;
		}
		else if (valuee == 2)
		{
			s_2.enabled = true;
		}
		else if (valuee == 3)
		{
			s_3.enabled = true;
		}
		else if (valuee == 4)
		{
			s_4.enabled = true;
		}
		else if (valuee == 5)
		{
			s_5.enabled = true;
		}
		else if (valuee == 6)
		{
			s_6.enabled = true;
		}
		else if (valuee == 7)
		{
			s_7.enabled = true;
		}
		else if (valuee == 8)
		{
			s_8.enabled = true;
		}
		else if (valuee == 9)
		{
			s_9.enabled = true;
		}
		else if (valuee == 10)
		{
			s_10.enabled = true;
		}
		else if (valuee == 11)
		{
			s_11.enabled = true;
		}
		else if (valuee == 12)
		{
			s_12.enabled = true;
		}
		else if (valuee == 13)
		{
			loading.enabled = true;
		}
	}

	/// <summary>
	/// Touches every renderer field, including loading, so all of them must be assigned in the
	/// Inspector.
	/// </summary>
	public virtual void hideAll()
	{
		s_0.enabled = false;
		s_1.enabled = false;
		s_2.enabled = false;
		s_3.enabled = false;
		s_4.enabled = false;
		s_5.enabled = false;
		s_6.enabled = false;
		s_7.enabled = false;
		s_8.enabled = false;
		s_9.enabled = false;
		s_10.enabled = false;
		s_11.enabled = false;
		s_12.enabled = false;
		loading.enabled = false;
	}

	public virtual void Main()
	{
	}
}
