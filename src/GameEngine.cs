using UnityEngine;
using System;
using JalvavoInput;
using P31RestKit;
using Facebook.MiniJSON;
using Json = Facebook.MiniJSON;
	
#if UNITY_ANDROID
using UnityEngine.Advertisements;
#endif



public partial class GameEngine : MonoBehaviour {
		void Update () {
		
				
				timeleft -= Time.deltaTime;
				frames++;
		
				UpdateBottomArrowLabel ();
				UpdateHighlightTiles () ;
				UpdateGameDiamondTipsShadow ();
				
				_powerTipsFrameIndex++;
				if(_powerTipsFrameIndex > 100)
					_powerTipsFrameIndex = 0;
				if( timeleft <= 0.0 )
				{
					timeleft = updateInterval;
					currentFrameRate  = frames;
					frames = 0;	
				}
				
				
				if(_fruitNumDraggedBgSprite.alpha >= 1.0f)
				{
					ShowFruitNumDragged(0.0f,0.0f);
				}
				
				
					
				bool isDebug = false;
				if(isDebug)
					Debug.Log("GameEngine  Update  enter ");
		
				DestroyCubeCurrentFrameFlag = false;	
				StageManager.GetInstance().Update();
				
				

				if(_pendingCheckIfCanSwitch){
					if(!HaveMuskMoving() && !HaveMovingCubes()){
						_pendingCheckFrameIndex++;
					}
					if(_pendingCheckFrameIndex>PENDING_CHECK_FRAME_GAP){
						_pendingCheckIfCanSwitch = false;
						if(CheckDisappearAll()){
						}else if(CheckIfCanSwitch()){
						}else{
							GameReinit();
						}
					}
				}
	
				if(_pendingCheckEmpty){
					if(!HaveMuskMoving() ){
						_pendingCheckEmptyFrameIndex++;
					}
					if(_pendingCheckEmptyFrameIndex>8 && !_gameNewReinitFlaging){
						
						_pendingCheckEmpty = false;
						CheckEmptyCubeAll();
					}
				}
				
				if(_checkTraningPending && !HaveMovingCubes()){	
					_checkTraningPendingFrameIndex++;
					if(_checkTraningPendingFrameIndex>10){
						_checkTraningPending = false;	
						MessageWindow.GetInstance().CheckNextTrainingStep();
					}
				}
				
				if(_gameReinitFlaging){
					
					GameCube tmpCubeScript;
					_gameReinitFrameIndex++;
					
					if(_gameReinitFrameIndex==1){
						
						MusicManager.GetInstance().PlaySE(43, 100, 3);
		
						GameObject victory = GameObject.Instantiate(victorySpritePrefab) as GameObject;
						victory.transform.parent = _powerPanel.transform;
						
						victory.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
						victory.transform.localPosition = new Vector3(320.0f - _powerPanel.transform.localPosition.x,420.0f-_powerPanel.transform.localPosition.y,-10);
						
						SpriteUpInDownOut1 spriteScript = victory.GetComponent(typeof(SpriteUpInDownOut1)) as SpriteUpInDownOut1;
						spriteScript.SpriteName ="NoMatch1";
						spriteScript.Depth = 34;
						spriteScript.InYOffsetPos = 80;
						spriteScript.LastTime = 0.8f;
					}
					
					if(_gameReinitFrameIndex>30 && _gameReinitX>=0){
						
		
						tmpCubeScript = GetCubeScriptWithTarget(_gameReinitX,_gameReinitY);
						if(tmpCubeScript!=null){
							tmpCubeScript.ReinitTypes();
						}
						
						_gameReinitY++;
						if(_gameReinitY>=colum){
							_gameReinitY=0;
							if(_gameReinitX==0){
								StartCoroutine("WaitForCheckReinit");
							}
							_gameReinitX--;
						}
					}
				}
				
				if(_gameNewReinitFlaging){
					
					_gameNewReinitFrameIndex++;
					
					if(_gameNewReinitFrameIndex==1){
						
						MusicManager.GetInstance().PlaySE(43, 100, 3);
		
						GameObject victory = GameObject.Instantiate(victorySpritePrefab) as GameObject;
						victory.transform.parent = _powerPanel.transform;
						
						victory.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
						victory.transform.localPosition = new Vector3(320.0f - _powerPanel.transform.localPosition.x,420.0f-_powerPanel.transform.localPosition.y,-10);
						
						SpriteUpInDownOut1 spriteScript = victory.GetComponent(typeof(SpriteUpInDownOut1)) as SpriteUpInDownOut1;
						spriteScript.SpriteName ="NoMatch1";
						spriteScript.Depth = 34;
						spriteScript.InYOffsetPos = 80;
						spriteScript.LastTime = 0.8f;
					}
					if(_gameNewReinitFrameIndex==60){
					
						
						int[,] Flag = new int[row,colum];
						GameCube tmpCubeScript1;
					
						//Reset Move
						reinitTryTimes++;
						for(int x=_currentWindowStartRow;x<_currentWindowStartRow + 9;x++){
							for(int y=0;y<colum;y++){
								Flag[x,y] = -1;
								if(_cubeData[x,y]==null){
									Flag[x,y] = -2;
								}else{
									tmpCubeScript1 = _cubeData[x,y].GetComponent(typeof(GameCube)) as GameCube;
									if(!IsCubeCanReinit(tmpCubeScript1)){
										Flag[x,y] = -3;
									}
								}
							}
						}
						
						for(int x=_currentWindowStartRow;x<_currentWindowStartRow + 9;x++){
							for(int y=0;y<colum;y++){
								if(Flag[x,y]==-2)
									continue;
								if(Flag[x,y]==-3)
									continue;
								if(Flag[x,y]>=0)
									continue;
								
								tmpCubeScript1 = _cubeData[x,y].GetComponent(typeof(GameCube)) as GameCube;
								if(IsCubeCanReinit (tmpCubeScript1))
								{
									int randomX = UnityEngine.Random.Range(_currentWindowStartRow,_currentWindowStartRow + 9);
									int randomY = UnityEngine.Random.Range(0,colum);
									bool found = false;
									
									for(int counter = 0;counter < 9*colum;counter++){
										randomY++;
										if(randomY>=colum){
											randomY =0 ;
											randomX++;
											if(randomX>=_currentWindowStartRow + 9){
												randomX = _currentWindowStartRow;
											}
										}
										
										if(randomX==x && randomY==y){
											continue;
										}
										
										if(Flag[randomX,randomY]==-2 )
											continue;
										if(Flag[randomX,randomY]==-3 )
											continue;
										if(Flag[randomX,randomY]==-4 )
											continue;
										if(Flag[randomX,randomY]>=0)
											continue;
										tmpCubeScript1 = _cubeData[randomX,randomY].GetComponent(typeof(GameCube)) as GameCube;
										
										if(IsCubeCanReinit(tmpCubeScript1)){
										
			
											Flag[randomX,randomY] = x * colum + y;
											Flag[x,y] = randomX * colum + randomY;
											found = true;
											break;
										}
									}
									
									if(!found){
											x=y=100;
									}
								}
							}
						}
						

						
						for(int x=_currentWindowStartRow;x<_currentWindowStartRow + 9;x++){
							for(int y=0;y<colum;y++){
								if(Flag[x,y]>=0){
									tmpCubeScript1 = _cubeData[x,y].GetComponent(typeof(GameCube)) as GameCube;
									if(Flag[Flag[x,y] / colum, Flag[x,y] % colum]<0)
											continue;	
																	
									tmpCubeScript1.SetGameCoordinate(Flag[x,y] / colum, Flag[x,y] % colum);
									tmpCubeScript1.StartReinitFly();
								}
							}
						}
						
						StartCoroutine("WaitForCheckNewReinit");
					}
				}
				
			
				if(_superPowerFlag){
					if(_gamePanel.transform.Find("SuperPower")==null){
						_superPowerFrameIndex++;
						if(_superPowerFrameIndex>5){
							_superPowerFlag = false;
						}
					}
				}
							
				
				if(_viewWindowSlipping){
					
					float viewYPos = -_currentWindowStartRow * tileHeight;
					float speed = viewWindowSpeed*Time.deltaTime;
					if(Mathf.Abs(_gamePanel.transform.localPosition.y - viewYPos) <= 150.0f){
						viewWindowSpeed -= 2.0f;
						if(viewWindowSpeed < 100.0f) 
							viewWindowSpeed = 100.0f;
					}else{
						viewWindowSpeed += 2.0f;
						if(viewWindowSpeed > 240.0f){
							viewWindowSpeed = 240.0f;
						}
					}
					if(Mathf.Abs(_gamePanel.transform.localPosition.y - viewYPos) <= speed){
						SetViewWindowByY(viewYPos);	
						_viewWindowSlipping = false;
						if(!gameInitFinished)
							gameInitFinished = true;
						
						row = _currentWindowStartRow + 9;
						ShowBottomArrow(_currentWindowStartRow);
					    
					    DestoryCubesAboveRow();
						CheckEmptyCubeAll();
						_orignalPosition = _gamePanel.transform.localPosition;
						
						if(StageManager.GetInstance().CurrentStage == 2 && GameView.GetInstance().Score <= 0)
						{
							MessageWindow.GetInstance().ShowStageTargetBanner();
						}
						if(StageManager.GetInstance().CurrentStage == 3 && GameView.GetInstance().Score <= 0)
						{
							MessageWindow.GetInstance().ShowStageTargetBanner();
						}				
						if(!CheckIfCanSwitch())
						{
							GameReinit();
						}
						
						_pendingCheckIfCanSwitch = true;
						_pendingCheckFrameIndex = 0;
						
						lastMatchTime = DateTime.Now;
					}else{
						
						if(_gamePanel.transform.localPosition.y<viewYPos){
							
							if((_gamePanel.transform.localPosition.y)%tileHeight <= -60.0f){
								if((_gamePanel.transform.localPosition.y + speed)%tileHeight > -60.0f){
									CheckPowerFruitFlyAgain((int)(_gamePanel.transform.localPosition.y / tileHeight));
								}			
							}	
						
							SetViewWindowByY(_gamePanel.transform.localPosition.y + speed);	
						
							ShowBottomArrow(-(int)(_gamePanel.transform.localPosition.y/tileHeight));
						}else{
							SetViewWindowByY(_gamePanel.transform.localPosition.y - speed);	
							
							ShowBottomArrow(-(int)(_gamePanel.transform.localPosition.y/tileHeight));
						}
					}
				}
				
				if(_pendingCheckFruitsMoveFlag==true){
					_pendingCheckFruitsFrameIndex++;
					if(_pendingCheckFruitsFrameIndex % 10 == 5 && HavePigs())
					{
						DestoryAllPigs();
					}
					
					if(_pendingCheckFruitsFrameIndex % 10 == 0){
						if(!DestroyingCubes && !HaveMovingCubes() && !HavePropsFlying() && !PowerAnimingFlag ){
							
							if(_gamePlaying && StageManager.GetInstance().StageMoves<=0 )
							{
								GameLosePending();
								return;
							}else if(MessageWindow.GetInstance().IsShowOutMovesWindow() || StageManager.GetInstance().StageMoves<=0){
								return;
							}else{
								CheckFruitsMoving();
								_pendingCheckFruitsMoveFlag = false;
							}
						}else{
							_pendingCheckFruitsFrameIndex = 1;
						}	
					}
				}	
				
				
				if(destroyingCubesFlag){
					if(destroyingCubesFrameIndex % 3 == 0){
						if(lineStack.Count>1){
							lineStack.Pop();
							lineStack.Pop();
							GameCube tmpGameCube1 = (GameCube)gameCubeStack.Pop();
							if(tmpGameCube1!=null){
								tmpGameCube1.FruitScore = LINK_SCORE_BASE + destroyingCubeNum/2 * LINK_SCORE_STEP;
								destroyingCubeNum++;
								tmpGameCube1.DestroyMe(0, true);
							}
						}else{
							destroyingCubesLastIndex++;
							if(destroyingCubesLastIndex>2){
								destroyingTime = DateTime.Now;	
								StartCoroutine("DestroyingCubesStopCo");
							}
						}
					}
					destroyingCubesFrameIndex++;
					return;
				}
				
				
				if(_splashTime){
					if(_splashTimeIndex % 20 == 0 && !HaveMovingCubes() &&!HavePowerSplashing()){
						ResetBackgroundBlockFlags();
						if(InvokeAllPowerCubes()){
						
						}else{
							int counter = 0;
							if(StageManager.GetInstance().StageMoves<=0){
								if(!HaveMovingCubes()){
									_splashTime = false;
									GameView.GetInstance().StageVictory();
								}
							}else if(StageManager.GetInstance().StageMoves<=10){
								counter = StageManager.GetInstance().StageMoves;
								while(counter-- >0){
								int type;
								int level;
								
								GetARandomFruit(out type, out level);
	
								GameObject tmpSprite  = GameObject.Instantiate(splashTimeBulletPrefab) as GameObject;
								tmpSprite.transform.parent = _powerPanel.transform;
								
								tmpSprite.transform.localScale = new Vector3(1,1,1);
								tmpSprite.transform.position = new Vector3(GameTopBannerView.GetInstance().targetMovesObj.transform.position.x,
															GameTopBannerView.GetInstance().targetMovesObj.transform.position.y,
															GameTopBannerView.GetInstance().targetMovesObj.transform.position.z-0.1f);
								tmpSprite.name = "powerTag";
								SplashTimeBulletScript script 
										= (tmpSprite.GetComponent(typeof(SplashTimeBulletScript)) as SplashTimeBulletScript);
										script.SetTarget(type, level);
										MusicManager.GetInstance().PlaySE(8, 100, 3);
								}
								StageManager.GetInstance().StageMoves = 0;
								GameTopBannerView.GetInstance().UpdateMoves();
							}else{
							counter = 10;	
							
							
							
							StageManager.GetInstance().StageMoves -= counter;
			
								GameTopBannerView.GetInstance().UpdateMoves();
								while(counter-- >0){
								int type;
								int level;
								
								GetARandomFruit(out type, out level);
	
								GameObject tmpSprite  = GameObject.Instantiate(splashTimeBulletPrefab) as GameObject;
								tmpSprite.transform.parent = _powerPanel.transform;
								
								tmpSprite.transform.localScale = new Vector3(1,1,1);
								tmpSprite.transform.position = new Vector3(GameTopBannerView.GetInstance().targetMovesObj.transform.position.x,
															GameTopBannerView.GetInstance().targetMovesObj.transform.position.y,
															GameTopBannerView.GetInstance().targetMovesObj.transform.position.z-0.1f);
								SplashTimeBulletScript script 
										= (tmpSprite.GetComponent(typeof(SplashTimeBulletScript)) as SplashTimeBulletScript);
										script.SetTarget(type, level);
										MusicManager.GetInstance().PlaySE(8, 100, 3);
								}
							}
						}
					}
					if(birthQueue.Count > 0){
						birthOneCubeDo(System.Convert.ToInt32(birthQueue.Dequeue()));
					}
					_splashTimeIndex++;
					return;
				}
				
				
				if(_pendingGameLose){
					if(timeMode){
						_pendingFrameCount++;
						if(_pendingFrameCount>2){
							_pendingGameLose=false;
							GameView.GetInstance().StageLose();
						}
					}else{
						_pendingFrameCount++;
				
						if(_pendingFrameCount%2==0){
							GameCube tmpCubeScript;
							int index = _pendingFrameCount/2-1;
							if(index>=0 &&index<=row-1){
								
								for(int y=0;y<colum;y++){
									if(_cubeData[index,y]!=null){
										tmpCubeScript = (_cubeData[index,y].GetComponent(typeof(GameCube)) as GameCube);
										tmpCubeScript.SniffStageJump();
									}
								}
							}
						}
					
						if(_pendingFrameCount>2*(row+6)){
							if(HaveMovingCubes()){
								return;
							}
							if(HaveGatherBulletFlying()){
								return;
							}
							_pendingGameLose=false;
							GameView.GetInstance().StageLose();
						}
					}
					return;
				}
		

				if(_pendingGameVictory){
					if(!HaveMovingCubes() && !HaveGatherBulletFlying()){
						_pendingFrameCount++;
					}
					
					
					if(_pendingFrameCount%2==0){
							GameCube tmpCubeScript;
							int index = _pendingFrameCount/2-1;
							if(index>=0 &&index<=row-1){
								if(index == 0){
									MusicManager.GetInstance().PlaySE(9, 100, 3);
								}
								for(int y=0;y<colum;y++){
									if(_cubeData[index,y]!=null){
										tmpCubeScript = (_cubeData[index,y].GetComponent(typeof(GameCube)) as GameCube);
										tmpCubeScript.SniffStageJump();
									}
								}
							}
						}
				
					if(_pendingFrameCount>2*(row+6)){
						_pendingGameVictory=false;
						if(!_gamePlaying)
							return;
						
						if(HavePowerFruits() || StageManager.GetInstance().StageMoves > 0 )
						{
							StartCoroutine("ShowSplashTimeCo");
							_gamePlaying = false;
						}
						else
						{
							GameView.GetInstance().StageVictory();
							_gamePlaying = false;
						}
					}
					return;
				}
				
				if(_gamePause){
					if(isDebug)
						Debug.Log ("GameEngine  Update   _gamePause  returned");
					return;
				}
				
				if(_gamePlaying && !_gamePause && !_timeBonus && !_pendingGameVictory)
				{
					DateTime nowtime = DateTime.Now ;
					double idleMilliseconds = nowtime.Subtract(lastMatchTime).TotalMilliseconds ;
					if(idleMilliseconds > 5000)
					{
						if(!MessageWindow.GetInstance().IsShowTrainingBanner())
						{
							ShowHint3();						
						}
						lastMatchTime = nowtime ;
					}
				}
				
				
				if(InState(1)){
						if(_gameInitFrameIndex%1==0){
						int type;
						int age = 0;
					for(int y=0;y<colum;y++){
						
	
						if(!StageManager.GetInstance().BackgroundBlockWall(_gameInitIndexX,_gameInitIndexY) 
							&& !StageManager.GetInstance().BackgroundBlockBlankNoCube(_gameInitIndexX,_gameInitIndexY)
							&& !StageManager.GetInstance().BackgroundBlankNoCubeMud1(_gameInitIndexX,_gameInitIndexY)
							&& !StageManager.GetInstance().BackgroundBlankNoCubeMud2(_gameInitIndexX,_gameInitIndexY)
							&& !StageManager.GetInstance().BackgroundBlankNoCubeMud3(_gameInitIndexX,_gameInitIndexY)
							&& !StageManager.GetInstance().BackgroundBlankNoCubeMud4(_gameInitIndexX,_gameInitIndexY)
							
						){
							type = GenerateRandomType(_gameInitIndexX,_gameInitIndexY);
					
						
						if(UserManager.GetInstance().Stage == 1 && !MessageWindow.GetInstance().IsStageTrained(1)){
							type = stage1[_gameInitIndexX,_gameInitIndexY];
						}
						
						if(UserManager.GetInstance().Stage == 3 && !MessageWindow.GetInstance().IsStageTrained(3)){
							type = stage3[_gameInitIndexX,_gameInitIndexY];
						}
						if(UserManager.GetInstance().Stage == 5 && !MessageWindow.GetInstance().IsStageTrained(5)){
							type = stage5[_gameInitIndexX,_gameInitIndexY];
						}	
						if(UserManager.GetInstance().Stage == 8 && !MessageWindow.GetInstance().IsStageTrained(8)){
							type = stage8[_gameInitIndexX,_gameInitIndexY];
						}	
						if(UserManager.GetInstance().Stage == 20 && !MessageWindow.GetInstance().IsStageTrained(20)){
							type = stage20[_gameInitIndexX,_gameInitIndexY];
						}	
						
						if(StageManager.GetInstance().StageMode == 4 || StageManager.GetInstance().IsGatherDiamond()){
							if(_gameInitIndexX == StageManager.GetInstance().GetToppestRow() && StageManager.GetInstance().GetStageKeyNum() <=0  
								&& _gameInitIndexY == _nextDiamondPos && type!=GameCube.CUBE_TYPE_DIAMOND_1
								&& (StageManager.GetInstance().GetBackgroundBlockType(_gameInitIndexX,_gameInitIndexY)==0 || StageManager.GetInstance().GetMudLevel(_gameInitIndexX,_gameInitIndexY)>0)){
								type = GameCube.CUBE_TYPE_DIAMOND_1;
								_currentDiamondNum++;
								_leftDiamondNum--;
							}
						}
						
						if(StageManager.GetInstance().BackgroundCloudWall1(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundCloudWall1Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall1Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall1Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall1Mud4(_gameInitIndexX,_gameInitIndexY)
							 ){
							type = (int)CloudBlockType.CloudWall1;
							if(StageManager.GetInstance().BackgroundCloudWall1Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall1Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall1Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall1Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundCloudWall2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall2Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall2Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall2Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall2Mud4(_gameInitIndexX,_gameInitIndexY)){
							type = (int)CloudBlockType.CloudWall2;
							if(StageManager.GetInstance().BackgroundCloudWall2Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall2Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall2Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall2Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						
						if(StageManager.GetInstance().BackgroundCloudWall3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall3Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall3Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall3Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCloudWall3Mud4(_gameInitIndexX,_gameInitIndexY)){
							type = (int)CloudBlockType.CloudWall3;
							if(StageManager.GetInstance().BackgroundCloudWall3Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall3Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall3Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundCloudWall3Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						
						if(StageManager.GetInstance().BackgroundMushroom1(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundBlankMushroom1Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom1Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom1Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom1Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							type = 8;
							if(StageManager.GetInstance().BackgroundBlankMushroom1Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom1Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom1Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom1Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundMushroom2(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundBlankMushroom2Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom2Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom2Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom2Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							type = 9;
							if(StageManager.GetInstance().BackgroundBlankMushroom2Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom2Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom2Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom2Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundMushroom3(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundBlankMushroom3Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom3Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom3Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom3Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							type = 10;
							if(StageManager.GetInstance().BackgroundBlankMushroom3Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom3Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom3Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom3Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundMushroom4(_gameInitIndexX,_gameInitIndexY)
							 || StageManager.GetInstance().BackgroundBlankMushroom4Mud1(_gameInitIndexX,_gameInitIndexY)
							 || StageManager.GetInstance().BackgroundBlankMushroom4Mud2(_gameInitIndexX,_gameInitIndexY)
							 || StageManager.GetInstance().BackgroundBlankMushroom4Mud3(_gameInitIndexX,_gameInitIndexY)
							 || StageManager.GetInstance().BackgroundBlankMushroom4Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							type = 11;
							if(StageManager.GetInstance().BackgroundBlankMushroom4Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom4Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom4Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom4Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundMushroom5(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundBlankMushroom5Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom5Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom5Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBlankMushroom5Mud4(_gameInitIndexX,_gameInitIndexY)
						
						){
							type = 12;
							if(StageManager.GetInstance().BackgroundBlankMushroom5Mud1(_gameInitIndexX,_gameInitIndexY)){
								 StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom5Mud2(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom5Mud3(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
							}else if(StageManager.GetInstance().BackgroundBlankMushroom5Mud4(_gameInitIndexX,_gameInitIndexY)){
								StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
							}else{
								StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							}
						}
						if(StageManager.GetInstance().BackgroundFlower1(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundFlower1_Cube1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower1_Cube2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower1_Cube3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower1_Cube4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower1_Cube5(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower1_Cube6(_gameInitIndexX,_gameInitIndexY)
							)
						{
							type = (int)CloudBlockType.FlowerContainer;
						}
						if(StageManager.GetInstance().BackgroundPumpkin2(_gameInitIndexX,_gameInitIndexY))
						{
							type = (int)CloudBlockType.Pumpkin2;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}


						if(StageManager.GetInstance().BackgroundKey(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_DIAMOND_1;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
							GetInstance().CurrentDiamondNum += 1 ;
							_leftDiamondNum -- ;
							Debug.Log("BACKGROUND_KEY ++");
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain1(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundKeyCloudChain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain1Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain1Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain1Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain1Mud4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain2Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain2Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain2Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain2Mud4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3Mud4(_gameInitIndexX,_gameInitIndexY)
							
							)
						{
							type = GameCube.CUBE_TYPE_DIAMOND_1;
							GetInstance().CurrentDiamondNum += 1 ;
							_leftDiamondNum -- ;
							Debug.Log("BACKGROUND_KEY ++");
						}
						
						if(StageManager.GetInstance().BackgroundHoneyPot1(_gameInitIndexX,_gameInitIndexY))
						{
							type = (int)CloudBlockType.CubeHoneny1;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundHoneyPot2(_gameInitIndexX,_gameInitIndexY))
						{
							type = (int)CloudBlockType.CubeHoneny2;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundHoneyPot3(_gameInitIndexX,_gameInitIndexY))
						{
							type = (int)CloudBlockType.CubeHoneny3;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						
						if(StageManager.GetInstance().BackgroundBlockEnemy3(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundEnemy3Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud4(_gameInitIndexX,_gameInitIndexY)
							){
							type = GameCube.CUBE_TYPE_ENEMY_3;
						}
						if(StageManager.GetInstance().BackgroundBlockEnemy2(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundEnemy2Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							type = GameCube.CUBE_TYPE_ENEMY_2;
						}
							if(StageManager.GetInstance().BackgroundBlockEnemy1(_gameInitIndexX,_gameInitIndexY) 
								|| StageManager.GetInstance().BackgroundEnemy1Mud1(_gameInitIndexX,_gameInitIndexY)
								|| StageManager.GetInstance().BackgroundEnemy1Mud2(_gameInitIndexX,_gameInitIndexY)
								|| StageManager.GetInstance().BackgroundEnemy1Mud3(_gameInitIndexX,_gameInitIndexY)
								|| StageManager.GetInstance().BackgroundEnemy1Mud4(_gameInitIndexX,_gameInitIndexY)
								

							){
							type = GameCube.CUBE_TYPE_ENEMY_1;
						}
						
						if(StageManager.GetInstance().BackgroundBomb1(_gameInitIndexX,_gameInitIndexY,out age)){
							type = GameCube.CUBE_TYPE_BOMB_1;
							_stageBomb1Flag = true;
							_stageBomb1CounterBase = age;
						}
						if(StageManager.GetInstance().BackgroundBomb2(_gameInitIndexX,_gameInitIndexY,out age)){
							type = GameCube.CUBE_TYPE_BOMB_2;
							_stageBomb2Flag = true;
							_stageBomb2CounterBase = age;
						}
						if(StageManager.GetInstance().BackgroundBomb3(_gameInitIndexX,_gameInitIndexY,out age)){
							type = GameCube.CUBE_TYPE_BOMB_3;
							_stageBomb3Flag = true;
							_stageBomb3CounterBase = age;
						}
						if(StageManager.GetInstance().BackgroundBomb5(_gameInitIndexX,_gameInitIndexY,out age)){
							type = GameCube.CUBE_TYPE_BOMB_5;
							_stageBomb5Flag = true;
							_stageBomb5CounterBase = age;
						}
						
						if(StageManager.GetInstance().BackgroundBlankFruitBug(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBugChain1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain5(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
						}
						if(StageManager.GetInstance().BackgroundBugMud1(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBugMud2(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBugMud3(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBugMud4(_gameInitIndexX,_gameInitIndexY)){
							type = GameCube.CUBE_TYPE_BUG;
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().IsGatherBird() && type == 4){
							type = StageManager.GetInstance().GetGatherBirtStartType();
						}
						
						if(StageManager.GetInstance().BackgroundFoamBlocksAll(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundWasher(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundSoap(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundCandyBox(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundCandyPot(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBall(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBallSpot(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundPiggy(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundUFO(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundHat(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundWindmill(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundEggy(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundEggyPot(_gameInitIndexX,_gameInitIndexY)
						)
						{
							type = StageManager.GetInstance().GetBackgroundBlockType(_gameInitIndexX,_gameInitIndexY);
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}

						if(StageManager.GetInstance().BackgroundBowlingAll(_gameInitIndexX,_gameInitIndexY))
						{
							type = StageManager.GetInstance().GetBackgroundBlockType(_gameInitIndexX,_gameInitIndexY);
						}

						if(StageManager.GetInstance().BackgroundWindmill5(_gameInitIndexX,_gameInitIndexY))
						{
							type = GameCube.CUBE_TYPE_OBJ_WINDMILL_1;
						}
						
						
						if(StageManager.GetInstance().BackgroundPanAll(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBearAll(_gameInitIndexX,_gameInitIndexY))
						{
							type = StageManager.GetInstance().GetBackgroundBlockType(_gameInitIndexX,_gameInitIndexY);
							if(type == 777 || type == 778 || type == 779)
							{
								type = GameCube.CUBE_TYPE_PANEL_BEAR_1;
							}
							if(type == 791)
							{
								type = GameCube.CUBE_TYPE_PANEL_PAN_1;
							}
						}

						
						if(StageManager.GetInstance().BackgroundCube6Chain1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6Chain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6Chain3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6Chain4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6Chain5(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6CloudChain1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6CloudChain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundCube6CloudChain3(_gameInitIndexX,_gameInitIndexY)
							)
						{
							type = 6;
						}
						
						GameObject cube  = GameObject.Instantiate(cubePrefab) as GameObject;
						cube.transform.parent = _gamePanel.transform;
							cube.transform.localScale = new Vector3(1,1,1);


						cube.transform.localPosition = GetCubePosition(_gameInitIndexX,_gameInitIndexY);
						
						GameCube gameCubeScript = (cube.GetComponent(typeof(GameCube)) as GameCube);
						
						if(StageManager.GetInstance().BackgroundPanTop(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBearTop(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBowlingTop(_gameInitIndexX,_gameInitIndexY)
							)
						{
							gameCubeScript.PanBaseCube 
							= cubesScriptReflection[_gameInitIndexX - 1,_gameInitIndexY];
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundPanRight(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBearRight(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBowlingRight(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.PanBaseCube 
							= cubesScriptReflection[_gameInitIndexX,_gameInitIndexY - 1];
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundPanTopRight(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBearTopRight(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBowlingTopRight(_gameInitIndexX,_gameInitIndexY)
							
						)
						{
							gameCubeScript.PanBaseCube 
							= cubesScriptReflection[_gameInitIndexX - 1,_gameInitIndexY - 1];
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundPan(_gameInitIndexX,_gameInitIndexY))
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						if(StageManager.GetInstance().BackgroundPan5(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.PanLevel = 2;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundBear(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.BearMaxLevel = 10;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBear20(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.BearMaxLevel = 20;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBear30(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.BearMaxLevel = 30;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBear40(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.BearMaxLevel = 40;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundWindmill5(_gameInitIndexX,_gameInitIndexY))
						{
							gameCubeScript.WindmillSecNum = 5;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
												
						if(StageManager.GetInstance().BackgroundFlower1(_gameInitIndexX,_gameInitIndexY))
						{
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						
						if(StageManager.GetInstance().BackgroundFlower1_Cube1(_gameInitIndexX,_gameInitIndexY) 
							|| StageManager.GetInstance().BackgroundFlower2_Cube1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube1(_gameInitIndexX,_gameInitIndexY)
							)
						{
							gameCubeScript.FlowerCubeType = 1;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundFlower1_Cube2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower2_Cube2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube2(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.FlowerCubeType = 2;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundFlower1_Cube3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower2_Cube3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube3(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.FlowerCubeType = 3;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}


						
						if(StageManager.GetInstance().BackgroundFlower1_Cube4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower2_Cube4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube4(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.FlowerCubeType = 4;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundFlower1_Cube5(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower2_Cube5(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube5(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.FlowerCubeType = 5;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundFlower1_Cube6(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower2_Cube6(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundFlower3_Cube6(_gameInitIndexX,_gameInitIndexY)
						)
						{
							gameCubeScript.FlowerCubeType = 6;
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundBlockBlankTrappedFruit(_gameInitIndexX,_gameInitIndexY)){
							if(_trappedFruit1 == null){
								_trappedFruit1 = cube;
								_trappedFruit1Type = type;
								gameCubeScript.TrappedType = 1;
								gameCubeScript.TargetTrappedCredit = StageManager.GetInstance().GetRescueCredit(1);
							}else{
								_trappedFruit2 = cube;
								_trappedFruit2Type = type;
								gameCubeScript.TrappedType = 1;
								gameCubeScript.TargetTrappedCredit = StageManager.GetInstance().GetRescueCredit(2);
							}
							gameCubeScript.TrappedCredit = 0;
							gameCubeScript.Trapped= true;
							if(type == StageManager.GetInstance().GetGatherBirtStartType()){
									type = 1;
							}
							
			
							
						}else if(StageManager.GetInstance().BackgroundBlockTrappedInMudFruit(_gameInitIndexX,_gameInitIndexY)){
							if(_trappedFruit1 == null){
								_trappedFruit1 = cube;
								_trappedFruit1Type = type;
								gameCubeScript.TrappedType = 2;
								gameCubeScript.TargetTrappedCredit = StageManager.GetInstance().GetRescueCredit(1);
							}else{
								_trappedFruit2 = cube;
								_trappedFruit2Type = type;
								gameCubeScript.TrappedType = 2;
								gameCubeScript.TargetTrappedCredit = StageManager.GetInstance().GetRescueCredit(2);
							}
							gameCubeScript.TrappedCredit = 0;
							gameCubeScript.Trapped= true;
							if(type == StageManager.GetInstance().GetGatherBirtStartType()){
									type = 1;
							}
						}
						
						gameCubeScript.SetGameCoordinate(_gameInitIndexX, _gameInitIndexY);
						gameCubeScript.StartMove(1.0f);
						gameCubeScript.SetCubeType (type,false) ;
						NotifyCubeBirth(gameCubeScript.gameObject, type, _gameInitIndexX, _gameInitIndexY);
						
						if(StageManager.GetInstance().BackgroundFrameChain1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain1();
						}
						if(StageManager.GetInstance().BackgroundFrameChain2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain2();
						}
						if(StageManager.GetInstance().BackgroundFrameChain3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain3();
						}
						if(StageManager.GetInstance().BackgroundFrameChain4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain4();
						}
						if(StageManager.GetInstance().BackgroundFrameChain5(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain5();
						}						
						
						if(StageManager.GetInstance().BackgroundBlockChain1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundBlockChain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundBlockChain3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain3(_gameInitIndexX,_gameInitIndexY)
							){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundBlockChain4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain4(_gameInitIndexX,_gameInitIndexY)
							){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundBlockChain5(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundBugChain5(_gameInitIndexX,_gameInitIndexY)
							){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundHoney(_gameInitIndexX,_gameInitIndexY)) {
							gameCubeScript.EnableChainHoney();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundCloudChain1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundCloudChain2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}else if(StageManager.GetInstance().BackgroundCloudChain3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundKeyCloudChain3(_gameInitIndexX,_gameInitIndexY)
							){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6Chain1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6Chain2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6Chain3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6Chain4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6Chain5(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6CloudChain1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6CloudChain2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCube6CloudChain3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundKeyCloudChain1Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain1Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain1Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain1Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain2Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain2Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain2Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain2Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain3Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain3Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain3Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundKeyCloudChain3Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain1Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain1Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain1Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain1Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud1();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain2Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain2Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain2Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain2Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud2();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain3Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain3Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain3Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundCloudChain3Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChainCloud3();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain1Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain1Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain1Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain1Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain1();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain2Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain2Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain2Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain2Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain2();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain3Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain3Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain3Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain3Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain3();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain4Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain4Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain4Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain4Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain4();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain5Mud1(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain5Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain5Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundChain5Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							gameCubeScript.EnableChain5();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundBomb1(_gameInitIndexX,_gameInitIndexY,out age)){
							gameCubeScript.SetBombCounter(age);
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBomb2(_gameInitIndexX,_gameInitIndexY,out age)){
							gameCubeScript.SetBombCounter(age);
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBomb3(_gameInitIndexX,_gameInitIndexY,out age)){
							gameCubeScript.SetBombCounter(age);
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundBomb5(_gameInitIndexX,_gameInitIndexY,out age)){
							gameCubeScript.SetBombCounter(age);
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundSpreadIce(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMuskSpreadIce();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundMusk1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk1();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk2();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk3();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundDMusk(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableDMusk();
							StageManager.GetInstance().SetBackgroundBlank(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk1Mud1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk1();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk1Mud2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk1();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk1Mud3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk1();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk1Mud4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk1();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk2Mud1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk2();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk2Mud2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk2();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk2Mud3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk2();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk2Mud4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk2();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk3Mud1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk3();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk3Mud2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk3();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk3Mud3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk3();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundMusk3Mud4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableMusk3();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundDMuskMud1(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableDMusk();
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundDMuskMud2(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableDMusk();
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundDMuskMud3(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableDMusk();
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundDMuskMud4(_gameInitIndexX,_gameInitIndexY)){
							gameCubeScript.EnableDMusk();
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						
						if(StageManager.GetInstance().BackgroundEnemy1Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud1(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud1(_gameInitIndexX,_gameInitIndexY)
							
						){
							StageManager.GetInstance().SetBackgroundMud1(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundEnemy1Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud2(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud2(_gameInitIndexX,_gameInitIndexY)
						){
							StageManager.GetInstance().SetBackgroundMud2(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundEnemy1Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud3(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud3(_gameInitIndexX,_gameInitIndexY)
						){
							StageManager.GetInstance().SetBackgroundMud3(_gameInitIndexX,_gameInitIndexY);
						}
						if(StageManager.GetInstance().BackgroundEnemy1Mud4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy2Mud4(_gameInitIndexX,_gameInitIndexY)
							|| StageManager.GetInstance().BackgroundEnemy3Mud4(_gameInitIndexX,_gameInitIndexY)
						){
							StageManager.GetInstance().SetBackgroundMud4(_gameInitIndexX,_gameInitIndexY);
						}
						
						allCubes.Add(cube);
						NotifyCubeBirth(cube,type, _gameInitIndexX, _gameInitIndexY);
					}else if(StageManager.GetInstance().BackgroundBlockBlankNoCube(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBlankNoCubeMud1(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBlankNoCubeMud2(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBlankNoCubeMud3(_gameInitIndexX,_gameInitIndexY)
						|| StageManager.GetInstance().BackgroundBlankNoCubeMud4(_gameInitIndexX,_gameInitIndexY)
						)
					{

						_data[_gameInitIndexX,_gameInitIndexY] = 0;
					}
					
					_gameInitIndexY++;
					if(_gameInitIndexY>=colum){
						_gameInitIndexY = 0;
						_gameInitIndexX++;
					}
					if(_gameInitIndexX>=row){	
						if(UserManager.GetInstance().Stage == 5 && !MessageWindow.GetInstance().IsStageTrained(5)){
							GameCube tmp = GetCubeScriptWithTarget(2,1);
							tmp.ChangeToPowerCubeWithoutPowerSprite();
							tmp = GetCubeScriptWithTarget(1,2);
							tmp.ChangeToPowerCubeWithoutPowerSprite();
							tmp = GetCubeScriptWithTarget(1,3);
							tmp.ChangeToPowerCubeWithoutPowerSprite();
							tmp = GetCubeScriptWithTarget(2,4);
							tmp.ChangeToPowerCubeWithoutPowerSprite();
						}
						
						ToState(2);
						UpdateGameFrameColors();
						GameTopBannerView.GetInstance().ShowWindow();
						GamePostInit();
						UpdateAllCubesPowerTips();
					}
				}
			}
			
			_gameInitFrameIndex++;
		}

		if(birthQueue != null && birthQueue.Count > 0){
			Debug.Log("birthQueueIndex=" + birthQueueIndex);
			
			birthQueueIndex++;
			if(birthQueueIndex % 1 == 0){
				birthOneCubeDo(System.Convert.ToInt32(birthQueue.Dequeue()));
			}
		}	
								
		if(isDebug)
			Debug.Log("GameEngine  Update   leave  normal");	
	}
}
